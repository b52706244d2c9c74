/*
 * Shows the hair style the user picks by swapping the sprite on one display object. Each ItemN
 * method reads the curHair sprite from the connectedHair component on Hair[N-1]. It assigns that
 * sprite to currHair's SpriteRenderer, replacing whatever style was shown before.
 */
using UnityEngine;

public class HairClicks : MonoBehaviour {
	//Current hair to display
	public GameObject currHair;
	
	//Array of preloaded hair styles to choose from
	public GameObject[] Hair;
	
	public void Item_1() {
		
		print ("You Selected Item 1  ");
        // Item_1 maps to index 0, and Item_5 maps to index 4.
        currHair.GetComponent<SpriteRenderer>().sprite = Hair[0].GetComponent<connectedHair>().curHair;

	}
	
	public void Item_2() {
		
		print ("You Selected Item 2");
        currHair.GetComponent<SpriteRenderer>().sprite = Hair[1].GetComponent<connectedHair>().curHair;

    }
    public void Item_3() {
		
		print ("You Selected Item 3");
        currHair.GetComponent<SpriteRenderer>().sprite = Hair[2].GetComponent<connectedHair>().curHair;

	}
    public void Item_4() {
		
		print ("You Selected Item 4");
        currHair.GetComponent<SpriteRenderer>().sprite = Hair[3].GetComponent<connectedHair>().curHair;

	}
    public void Item_5()
    {

        print("You Selected Item 5");
        currHair.GetComponent<SpriteRenderer>().sprite = Hair[4].GetComponent<connectedHair>().curHair;

    }
    public void Item_6()
    {

        print("You Selected Item 6");
        currHair.GetComponent<SpriteRenderer>().sprite = Hair[5].GetComponent<connectedHair>().curHair;

    }
    public void Item_7()
    {

        print("You Selected Item 7");
        currHair.GetComponent<SpriteRenderer>().sprite = Hair[6].GetComponent<connectedHair>().curHair;

    }
    public void Item_8()
    {

        print("You Selected Item 8");
        currHair.GetComponent<SpriteRenderer>().sprite = Hair[7].GetComponent<connectedHair>().curHair;

    }
}
