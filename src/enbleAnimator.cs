/*
 * Switches on the object's Animator delay seconds after Start, so its animation begins late.
 */
using UnityEngine;

public class enbleAnimator : MonoBehaviour
{

	public float delay;

	// Use this for initialization
	void Start ()
	{
		Invoke ("BtnAnim",delay); 
	}

	void BtnAnim()
	{
		this.GetComponent<Animator> ().enabled = true;
	}

}
