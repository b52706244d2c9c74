/*
 * Drags a tool with the pointer and eases it back to its start when released. While the
 * hand_shower is held, three water sprites show; the ShavingTool tilts toward 45 degrees while
 * held and back toward 90 when free.
 */
using UnityEngine;

public class toolDragSoapRemover : MonoBehaviour {

	public GameObject cur_handArrow;
	
	public cucuTimer timer;
	public GameObject water1,water2,water3;

	private Vector3 defPos;
	/// <summary>
	/// Starts true so the tool rests at defPos until first grabbed.
	/// </summary>
	private bool isMouseUp = true;
	public GameObject done;

	void Start () 
	{
		defPos = transform.position;
	}
	void OnMouseDrag()
	{
		Vector2 temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = temp;

		if(gameObject.name == "hand_shower")
		{
			// Keeps the hand_shower at y -1.5 or below.
			if(transform.position.y>= -1.5f)
			{
				transform.position = new Vector3 (transform.position.x,-1.5f,transform.position.z);
			}
		}
	}
	void OnMouseDown()
	{
		isMouseUp = false;
		cur_handArrow.SetActive (false);
		// Pressing disables the optional timer; nothing here turns it back on.
		if(timer!=null)
		{
			timer.enabled = false;
		}
		if(gameObject.name == "hand_shower")
		{
			water1.GetComponent<SpriteRenderer>().enabled = true;
			water2.GetComponent<SpriteRenderer>().enabled = true;
			water3.GetComponent<SpriteRenderer>().enabled = true;
		}


	}
	
	void OnMouseUp()
	{
		isMouseUp = true;
		if(tip_new.instance)
		{
			tip_new.instance.EnableCheck();
		}

		if(gameObject.name == "hand_shower")
		{
			water1.GetComponent<SpriteRenderer>().enabled = false;
			water2.GetComponent<SpriteRenderer>().enabled = false;
			water3.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
	
	void Update()
	{
		if(isMouseUp)
		{
			transform.position = Vector3.Lerp(transform.position,defPos,0.1f);

			if(gameObject.name == "ShavingTool")
			{
				// Each frame covers 10% of the remaining angle.
				transform.eulerAngles = Vector3.Lerp(
					transform.eulerAngles,
					new Vector3(0,0,90),
					0.1f);
			}
		}

		if(!isMouseUp)
		{
			if(gameObject.name == "ShavingTool")
			{
				transform.eulerAngles = Vector3.Lerp(
					transform.eulerAngles,
					new Vector3(0,0,45),
					0.1f);
			}
		}
	}
	
}
