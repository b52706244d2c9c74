/*
 * Shows the earring the user picks by copying one sprite onto two display objects. Each ItemN
 * method takes the entry at index N-1 of the Earing array and reads the curCrown sprite from that
 * entry's connectedEaring component. It assigns that sprite to the SpriteRenderer of both
 * currEaring and currEaring2, so the pair always show the same earring. The only shared state is
 * these serialized fields, which each call reads and nothing in the class changes.
 */
using UnityEngine;

public class EaringClicks : MonoBehaviour {

	//Current earrings to display
	public GameObject currEaring;
    /// <summary>
    /// This gets the same sprite as currEaring on every selection, which keeps the two earrings
    /// matched.
    /// </summary>
    public GameObject currEaring2;

	//Array of preloaded earrings to choose from
	public GameObject[] Earing;
	
	// Use this for initialization
	void Start () {

	}
		
		
	public void Item_1(){
		print ("You Selected Item 1");
        // Item_1 uses index 0, and each later method moves up by one index.
        currEaring.GetComponent<SpriteRenderer>().sprite = Earing[0].GetComponent<connectedEaring>().curCrown;
        // The sprite is looked up a second time here, so both renderers end up with the same
        // reference.
        currEaring2.GetComponent<SpriteRenderer>().sprite = Earing[0].GetComponent<connectedEaring>().curCrown;
    }

    public void Item_2() {
		
		print ("You Selected Item 2");
        currEaring.GetComponent<SpriteRenderer>().sprite = Earing[1].GetComponent<connectedEaring>().curCrown;
        currEaring2.GetComponent<SpriteRenderer>().sprite = Earing[1].GetComponent<connectedEaring>().curCrown;
    }

    public void Item_3() {
		
		print ("You Selected Item 3");
        currEaring.GetComponent<SpriteRenderer>().sprite = Earing[2].GetComponent<connectedEaring>().curCrown;
        currEaring2.GetComponent<SpriteRenderer>().sprite = Earing[2].GetComponent<connectedEaring>().curCrown;
    }

    public void Item_4() {
		
		print ("You Selected Item 4");
        currEaring.GetComponent<SpriteRenderer>().sprite = Earing[3].GetComponent<connectedEaring>().curCrown;
        currEaring2.GetComponent<SpriteRenderer>().sprite = Earing[3].GetComponent<connectedEaring>().curCrown;
    }

    public void Item_5()
    {

        print("You Selected Item 5");
        currEaring.GetComponent<SpriteRenderer>().sprite = Earing[4].GetComponent<connectedEaring>().curCrown;
        currEaring2.GetComponent<SpriteRenderer>().sprite = Earing[4].GetComponent<connectedEaring>().curCrown;
    }

    public void Item_6()
    {

        print("You Selected Item 6");
        currEaring.GetComponent<SpriteRenderer>().sprite = Earing[5].GetComponent<connectedEaring>().curCrown;
        currEaring2.GetComponent<SpriteRenderer>().sprite = Earing[5].GetComponent<connectedEaring>().curCrown;
    }
    public void Item_7()
    {

        print("You Selected Item 7");
        currEaring.GetComponent<SpriteRenderer>().sprite = Earing[6].GetComponent<connectedEaring>().curCrown;
        currEaring2.GetComponent<SpriteRenderer>().sprite = Earing[6].GetComponent<connectedEaring>().curCrown;
    }

    public void Item_8() { 

		
		print ("You Selected Item 8");
        currEaring.GetComponent<SpriteRenderer>().sprite = Earing[7].GetComponent<connectedEaring>().curCrown;
        currEaring2.GetComponent<SpriteRenderer>().sprite = Earing[7].GetComponent<connectedEaring>().curCrown;
    }
}
