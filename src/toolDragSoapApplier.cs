/*
 * Drags the soap tool with the pointer and eases it back to defPos whenever released. Trigger
 * contact with objects named bubble turns on their bubbleSoapGrow and sprite. A release with
 * bubbleSoapGrow.count at howManyBubbleForComplete or more shows Mask and unlocks nextTool, and a
 * second later it shows the tick and the next help arrow.
 */
using UnityEngine;

public class toolDragSoapApplier : MonoBehaviour {
	public GameObject nextTool;
	public int howManyBubbleForComplete;


	public GameObject TickMark;
	public GameObject NexthelpArrow;
	public GameObject helpArrow;

	public GameObject Mask;

	private Vector3 defPos;
	private bool isMouseUp;
	public GameObject done;

	void Start () 
	{
		// defPos and the shared count are set a second after start; a release before then lerps
		// toward the world origin.
		Invoke("Check",1.0f);
	}
	
	
	void Check () 
	{
		defPos = transform.position;
		print (defPos);
		
		// Resets the static count shared with bubbleSoapGrow.
		bubbleSoapGrow.count = 0;
	}
	void OnMouseDrag()
	{

		Vector2 temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = temp;
		
	}
	void OnMouseDown()
	{
		isMouseUp = false;
		helpArrow.SetActive(false);
	}
	
	void OnMouseUp()
	{
		
		isMouseUp = true;
		
		if(bubbleSoapGrow.count >= howManyBubbleForComplete)
		{
			print ("Face mask Completed ");
			isMouseUp = true;
			print ("isMouseUp "+isMouseUp);
			EnableNextTool();
		}
		
	}
	
	void Update()
	{
		if(isMouseUp)
		{
			transform.position = Vector3.Lerp(transform.position,defPos,0.1f);
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "bubble")
		{
			col.gameObject.GetComponent<bubbleSoapGrow>().enabled = true;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}
	}
	void EnableNextTool()
	{
		if(Mask != null)
		{
			Mask.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}

		print ("Till there .. ");
		// In that scene the tool's own collider is also turned off; nextTool is unlocked in every
		// scene.
		if(Application.loadedLevelName == "MainGame new code")
		{
			GetComponent<Collider>().enabled = false;

			print ("Till here .. ");
			nextTool.GetComponent<Collider>().enabled = true;
			Color t = nextTool.GetComponent<SpriteRenderer>().color;
			t.a = 1;
			nextTool.GetComponent<SpriteRenderer>().color = t;
		}
		nextTool.GetComponent<Collider>().enabled = true;
		Color t1 = nextTool.GetComponent<SpriteRenderer>().color;
		t1.a = 1;
		nextTool.GetComponent<SpriteRenderer>().color = t1;
		Invoke("enabledTick",1.0f);
	}

	void enabledTick () 
	{
		TickMark.SetActive(true);
		NexthelpArrow.SetActive(true);
		helpArrow.SetActive(false);

	}


	void FadeIn()
	{
		Color t = Mask.GetComponent<SpriteRenderer>().color;
		// Adds 0.05 per call only while alpha is at most 0.75, so it stops just above 0.75.
		if(t.a <=0.75f)
		{
			t.a += 0.05f;
		}
		Mask.GetComponent<SpriteRenderer>().color = t;
	}

	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.name == "Facialscrub")
		{
			FadeIn();
			print ("Working ...");
		}
	}
}
