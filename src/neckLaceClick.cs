/*
 * A necklace picker: each of eight button handlers logs the choice and copies the sprite from the
 * connectedNecklace component on one entry of neckLace onto the currNecklace renderer. Item_n
 * reads neckLace[n-1], so all eight buttons work only if the array has eight entries, each with
 * that component.
 */
using UnityEngine;

public class neckLaceClick : MonoBehaviour
{

    /// <summary>
    /// Needs a SpriteRenderer; its sprite is replaced on every selection.
    /// </summary>
    public GameObject currNecklace;
    /// <summary>
    /// Source objects indexed 0 to 7, matched to Item_1 through Item_8.
    /// </summary>
    public GameObject[] neckLace;
   
	void Start ()
	{

	}

    /// <summary>
    /// Item_1 reads entry 0; each later handler reads the next index.
    /// </summary>
    public void Item_1()
    {
        Debug.Log ("You Selected Item 1");
        currNecklace.GetComponent<SpriteRenderer> ().sprite = neckLace[0].GetComponent<connectedNecklace> ().currNecklace;
    }

    public void Item_2()
    {
		Debug.Log ("You Selected Item 2");
        currNecklace.GetComponent<SpriteRenderer> ().sprite = neckLace[1].GetComponent<connectedNecklace> ().currNecklace;
    }

    public void Item_3()
    {
		Debug.Log ("You Selected Item 3");
        currNecklace.GetComponent<SpriteRenderer> ().sprite = neckLace[2].GetComponent<connectedNecklace> ().currNecklace;
    }

    public void Item_4()
    {
		Debug.Log ("You Selected Item 4");
        currNecklace.GetComponent<SpriteRenderer> ().sprite = neckLace[3].GetComponent<connectedNecklace> ().currNecklace;
    }
    public void Item_5()
    {
        Debug.Log("You Selected Item 5");
        currNecklace.GetComponent<SpriteRenderer>().sprite = neckLace[4].GetComponent<connectedNecklace>().currNecklace;
    }

    public void Item_6()
    {
        Debug.Log("You Selected Item 6");
        currNecklace.GetComponent<SpriteRenderer>().sprite = neckLace[5].GetComponent<connectedNecklace>().currNecklace;
    }

    public void Item_7()
    {
        Debug.Log("You Selected Item 7");
        currNecklace.GetComponent<SpriteRenderer>().sprite = neckLace[6].GetComponent<connectedNecklace>().currNecklace;
    }

    public void Item_8()
    {
        Debug.Log("You Selected Item 8");
        currNecklace.GetComponent<SpriteRenderer>().sprite = neckLace[7].GetComponent<connectedNecklace>().currNecklace;
    }

}
