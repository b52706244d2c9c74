/*
 * A lip picker: each of eight button handlers copies the sprite from the connectedLip component on
 * one entry of lip onto the currlip renderer. Item_n reads lip[n-1], so all eight buttons work
 * only if the array has eight entries, each carrying a connectedLip.
 */
using UnityEngine;

public class LipClicks : MonoBehaviour {

	/// <summary>
	/// Needs a SpriteRenderer; its sprite is replaced on every selection.
	/// </summary>
	public GameObject currlip;
	/// <summary>
	/// Source objects whose connectedLip sprite is copied, indexed 0 to 7.
	/// </summary>
	public GameObject[] lip;

	void Start ()
	{

	}


	public void Item_1()
	{
		print ("You Selected Item 1");
		currlip.GetComponent<SpriteRenderer> ().sprite = lip[0].GetComponent<connectedLip> ().curLip;
	}

	public void Item_2()
	{
		print ("You Selected Item 2");
		currlip.GetComponent<SpriteRenderer> ().sprite = lip[1].GetComponent<connectedLip> ().curLip;
	}

	public void Item_3()
	{
		print ("You Selected Item 3");
		currlip.GetComponent<SpriteRenderer> ().sprite = lip[2].GetComponent<connectedLip> ().curLip;
	}

	public void Item_4()
	{
		print ("You Selected Item 4");
		currlip.GetComponent<SpriteRenderer> ().sprite = lip[3].GetComponent<connectedLip> ().curLip;
	}

	public void Item_5()
	{
		print ("You Selected Item 5");
		currlip.GetComponent<SpriteRenderer> ().sprite = lip[4].GetComponent<connectedLip> ().curLip;
	}

	public void Item_6()
	{
		print ("You Selected Item 6");
		currlip.GetComponent<SpriteRenderer> ().sprite = lip[5].GetComponent<connectedLip> ().curLip;
	}

	public void Item_7()
	{
		print ("You Selected Item 7");
		currlip.GetComponent<SpriteRenderer> ().sprite = lip[6].GetComponent<connectedLip> ().curLip;
	}

	public void Item_8()
	{
		print ("You Selected Item 8");
		currlip.GetComponent<SpriteRenderer> ().sprite = lip[7].GetComponent<connectedLip> ().curLip;
	}
}
