/*
 * Drags a tool with the pointer and eases it back to its start position after release, or once
 * Tip.pimpleCount reaches 5.
 */
using UnityEngine;

public class bubbleCleaner : MonoBehaviour {

	public enum disappearingStyle{alpa,size};


	private Vector3 defPos;
	private bool isMouseUp;
	public Animator anim;
	public GameObject done;

	void Start () 
	{
		defPos = transform.position;
	}
	void OnMouseDrag()
	{
		if(gameObject.name == "hand_shower")
		{
			Vector2 temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The hand_shower follows the pointer only while below y -1.7; once past that it stops
			// until it is returned.
			if(transform.position.y <-1.7f)
			{
				transform.position = temp;
			}

			if(anim != null)
			{
				anim.enabled = true;
				anim.GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		else
		{
			Vector2 temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = temp;
		}
	}
	
	void OnMouseUp()
	{
		isMouseUp = true;
		if(anim != null)
		{
			anim.enabled = false;
			anim.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
	
	void OnMouseDown()
	{
		isMouseUp = false;
	}

	void Update()
	{
		if(isMouseUp || Tip.pimpleCount >= 5)
		{
			// Covers 10% of the remaining gap each frame, so the return slows near defPos.
			transform.position = Vector3.Lerp(transform.position,defPos,0.1f);
		}
	}

}
