/*
 * On a click, gives both blush sprites this object's own sprite color at half opacity.
 */
using UnityEngine;

public class blusher : MonoBehaviour {

	public GameObject blusheR,blusheL;

	void Start () 
	{
	
	}


	/// <summary>
	/// Unity sends OnMouseDown only to objects with a collider.
	/// </summary>
	void OnMouseDown()
	{
		// Only red, green and blue come from this renderer; alpha is always 0.5, and both sides
		// get the same color.
		blusheL.GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r,
		                                                           GetComponent<SpriteRenderer>().color.g,
		                                                           GetComponent<SpriteRenderer>().color.b,
		                                                           0.5f);
		blusheR.GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r,
		                                                           GetComponent<SpriteRenderer>().color.g,
		                                                           GetComponent<SpriteRenderer>().color.b,
		                                                           0.5f);
	}
}
