/*
 * Replaces the sprite on one display object with a sprite taken from one of eight crown objects.
 * Each Item_N method reads the curCrown sprite from the connectedCrown component on Crowns[N-1].
 * It then writes that sprite into currCrown's SpriteRenderer, so the last call made decides what
 * is shown.
 */
using UnityEngine;

public class CrownClicks : MonoBehaviour
{
    /// <summary>
    /// Must have a SpriteRenderer, because its sprite is the only state these methods change.
    /// </summary>
    public GameObject currCrown;
    /// <summary>
    /// Item_1 to Item_8 read entries 0 to 7, each of which needs a connectedCrown component. With
    /// fewer than eight entries, the higher Item methods throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] Crowns;
    // Use this for initialization
    void Start ()
    {
		
	}

    public void Item_1()
    {
        print("You Selected Item 1");
        // For example, Item_1 reads Crowns[0]. Repeating a call reassigns the same sprite, so it
        // has no further effect.
        currCrown.GetComponent<SpriteRenderer>().sprite = Crowns[0].GetComponent<connectedCrown>().curCrown;
    }

    public void Item_2()
    {
        print("You Selected Item 2");
        currCrown.GetComponent<SpriteRenderer>().sprite = Crowns[1].GetComponent<connectedCrown>().curCrown;
    }

    public void Item_3()
    {
        print("You Selected Item 3");
        currCrown.GetComponent<SpriteRenderer>().sprite = Crowns[2].GetComponent<connectedCrown>().curCrown;
    }

    public void Item_4()
    {
        print("You Selected Item 4");
        currCrown.GetComponent<SpriteRenderer>().sprite = Crowns[3].GetComponent<connectedCrown>().curCrown;
    }

    public void Item_5()
    {
        print("You Selected Item 5");
        currCrown.GetComponent<SpriteRenderer>().sprite = Crowns[4].GetComponent<connectedCrown>().curCrown;
    }

    public void Item_6()
    {
        print("You Selected Item 6");
        currCrown.GetComponent<SpriteRenderer>().sprite = Crowns[5].GetComponent<connectedCrown>().curCrown;
    }

    public void Item_7()
    {
        print("You Selected Item 7");
        currCrown.GetComponent<SpriteRenderer>().sprite = Crowns[6].GetComponent<connectedCrown>().curCrown;
    }

    public void Item_8()
    {
        print("You Selected Item 8");
        currCrown.GetComponent<SpriteRenderer>().sprite = Crowns[7].GetComponent<connectedCrown>().curCrown;
    }
}
