/*
 * Replaces the sprite on one display object with a sprite taken from one of eight dress objects.
 * Each Item_N method reads the curDress sprite from the connectedDress component on Dresses[N-1].
 * It then writes that sprite into currDress's SpriteRenderer, so whichever method runs last
 * decides what is shown.
 */
using UnityEngine;

public class DressClicks : MonoBehaviour
{
    /// <summary>
    /// Must have a SpriteRenderer, because its sprite is the only state these methods change.
    /// </summary>
    public GameObject currDress;
    /// <summary>
    /// Item_1 to Item_8 read entries 0 to 7, and each entry needs a connectedDress component. With
    /// fewer than eight entries, the higher Item methods throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] Dresses;
    // Use this for initialization
    void Start ()
    {
		
	}

    public void Item_1()
    {
        print("You Selected Item 1  ");
        currDress.GetComponent<SpriteRenderer>().sprite = Dresses[0].GetComponent<connectedDress>().curDress;
    }

    public void Item_2()
    {
        print("You Selected Item 2");
        currDress.GetComponent<SpriteRenderer>().sprite = Dresses[1].GetComponent<connectedDress>().curDress;
    }

    public void Item_3()
    {
        print("You Selected Item 3");
        currDress.GetComponent<SpriteRenderer>().sprite = Dresses[2].GetComponent<connectedDress>().curDress;
    }

    public void Item_4()
    {
        print("You Selected Item 4");
        currDress.GetComponent<SpriteRenderer>().sprite = Dresses[3].GetComponent<connectedDress>().curDress;
    }

    public void Item_5()
    {
        print("You Selected Item 5");
        currDress.GetComponent<SpriteRenderer>().sprite = Dresses[4].GetComponent<connectedDress>().curDress;
    }

    public void Item_6()
    {
        print("You Selected Item 6");
        currDress.GetComponent<SpriteRenderer>().sprite = Dresses[5].GetComponent<connectedDress>().curDress;
    }

    public void Item_7()
    {
        print("You Selected Item 7");
        currDress.GetComponent<SpriteRenderer>().sprite = Dresses[6].GetComponent<connectedDress>().curDress;
    }

    public void Item_8()
    {
        print("You Selected Item 8");
        currDress.GetComponent<SpriteRenderer>().sprite = Dresses[7].GetComponent<connectedDress>().curDress;
    }
}
