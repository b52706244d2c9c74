/*
 * An eyelash picker: each of eight button handlers copies the sprite from the connectedEyeLash
 * component on one entry of eyeLash onto the currEyeLash renderer. Item_n reads eyeLash[n-1], so
 * all eight buttons work only if the array has eight entries, each with that component.
 */
using UnityEngine;

public class eyeLashClick : MonoBehaviour {

	/// <summary>
	/// Needs a SpriteRenderer; its sprite is swapped on each selection.
	/// </summary>
	public GameObject currEyeLash;
	/// <summary>
	/// Source objects indexed 0 to 7, one per button handler.
	/// </summary>
	public GameObject[] eyeLash;

	void Start ()
	{

	}

	/// <summary>
	/// Item_1 reads entry 0; the handlers below follow the same pattern up to entry 7.
	/// </summary>
	public void Item_1()
	{
		print ("You Selected Item 1");
		currEyeLash.GetComponent<SpriteRenderer> ().sprite = eyeLash[0].GetComponent<connectedEyeLash> ().curEyeLash;
	}

	public void Item_2()
	{
		print ("You Selected Item 2");
		currEyeLash.GetComponent<SpriteRenderer> ().sprite = eyeLash[1].GetComponent<connectedEyeLash> ().curEyeLash;
	}

	public void Item_3()
	{
		print ("You Selected Item 3");
		currEyeLash.GetComponent<SpriteRenderer> ().sprite = eyeLash[2].GetComponent<connectedEyeLash> ().curEyeLash;
	}

	public void Item_4()
	{
		print ("You Selected Item 4");
		currEyeLash.GetComponent<SpriteRenderer> ().sprite = eyeLash[3].GetComponent<connectedEyeLash> ().curEyeLash;
	}

	public void Item_5()
	{
		print ("You Selected Item 5");
		currEyeLash.GetComponent<SpriteRenderer> ().sprite = eyeLash[4].GetComponent<connectedEyeLash> ().curEyeLash;
	}

	public void Item_6()
	{
		print ("You Selected Item 6");
		currEyeLash.GetComponent<SpriteRenderer> ().sprite = eyeLash[5].GetComponent<connectedEyeLash> ().curEyeLash;
	}

	public void Item_7()
	{
		print ("You Selected Item 7");
		currEyeLash.GetComponent<SpriteRenderer> ().sprite = eyeLash[6].GetComponent<connectedEyeLash> ().curEyeLash;
	}

	public void Item_8()
	{
		print ("You Selected Item 8");
		currEyeLash.GetComponent<SpriteRenderer> ().sprite = eyeLash[7].GetComponent<connectedEyeLash> ().curEyeLash;
	}
}
