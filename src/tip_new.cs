/*
 * Counts objects the tool tip touches whose name matches thingToRemove, toward
 * howManyBubbleForComplete. Ordinary targets count on entry, shrink and lose their collider; a
 * Facialscrub target fades while touched and counts once faded. Any trigger exit after the button
 * is released with the count met unlocks nextTool and, a second later, swaps help arrows and, for
 * a recognised tool name, shows a tick and locks that tool. Towel tips also hide the Dust_if_Towel
 * objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class tip_new : MonoBehaviour {
	public string thingToRemove;
	public GameObject nextTool;
	private int removed_countBubble;
	public int howManyBubbleForComplete;

	public GameObject[] Dust_if_Towel;

	public GameObject LegSpriteRenderer;
	public Sprite fairLegSprite_AfterCleaningToTowel;

	public GameObject[] TickMarks;


	public GameObject helpArrow,CurhelpArrow;	// For Using Help
	public GameObject effect;


	/// <summary>
	/// Set in Awake, so it holds the last tip_new to wake; toolDragSoapRemover reads it.
	/// </summary>
	public static tip_new instance;

	/// <summary>
	/// Shared by every Facialscrub contact of this tip; nothing resets it.
	/// </summary>
	private float scrubAlpha = 1f;

	void Awake()
	{
		instance = this;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButton(0))
		{
			// True while the left button is held; OnTriggerExit acts only while it is false.
			pressed = true;
		}

		if(Input.GetMouseButtonUp(0))
		{
			pressed = false;
		}
	
	}


	bool pressed;
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "pimple")
		{
		}
		if(col.gameObject.name == thingToRemove)
		{
			print("removed_countBubble "+removed_countBubble);


			// Facialscrub is not counted per touch. It fades in OnTriggerStay and counts once
			// scrubAlpha reaches zero.
			if(thingToRemove == "Facialscrub")
			{
				// Example: from 1, entry leaves 0.99, and at 0.005 per stay step the alpha reaches
				// zero after 198 steps.
				scrubAlpha -=0.01f;
			}
			else
			{
				removed_countBubble ++;
				// Turning the collider off stops the same target from entering and counting again.
				iTween.ScaleTo(col.gameObject,new Vector3(0,0,1),1.0f);
				col.gameObject.GetComponent<Collider>().enabled = false;
			}

			if(effect!=null)
			{
				GameObject t = Instantiate(effect);
				t.transform.position = gameObject.transform.position;
			}
		}


		// Checked on every entry, matching or not; the tip needs a parent whenever this test
		// reaches its name.
		if(removed_countBubble >= howManyBubbleForComplete && Dust_if_Towel != null && gameObject.transform.parent.name == "towel")	// if reached completion , then do the next main work 
		{
			for( int i = 0 ; i < Dust_if_Towel.Length ; i ++ )
			{
				iTween.FadeTo(Dust_if_Towel[i].gameObject,0,0.1f);
				Dust_if_Towel[i].gameObject.GetComponent<Collider>().enabled = false;

				Dust_if_Towel[i].gameObject.GetComponent<SpriteRenderer>().enabled = false;
				if(LegSpriteRenderer != null && fairLegSprite_AfterCleaningToTowel != null)
				{
					fairLeg();
				}
			}
		}
		
	}

	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.name == thingToRemove)
		{
			if(thingToRemove == "Facialscrub")
			{
				// Stay only raises the count from 0 to 1, so a Facialscrub tip completes only if
				// howManyBubbleForComplete is 1 or less.
				scrubAlpha -=0.005f;
				Color t = col.gameObject.GetComponent<SpriteRenderer>().color;
				t.a = scrubAlpha;
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(t.r,t.g,t.b,t.a);
				// Counted once, when the alpha first reaches zero.
				if(scrubAlpha <=0 && removed_countBubble == 0)
				{
					removed_countBubble ++;
				}
			}
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(!pressed)
		{
			if(col.gameObject.name == "Facialscrub")
			{
				if(scrubAlpha >0)
				{
					return;
				}

			}

			print ("FFFFF");
			// Fires on any exit once the count is met, not only on exits of thingToRemove.
			if(removed_countBubble >= howManyBubbleForComplete)	// if reached completion , then do the next main work ... 
			{
				EnableNextTool();
				// Invoke finds the method by its name string, so renaming it stops the call
				// without an error.
				Invoke("EnableTickMarkAndLockIt",1.0f);


				if(Dust_if_Towel != null && gameObject.transform.parent.name == "towel")	// if reached completion , then do the next main work 
				{
					for( int i = 0 ; i < Dust_if_Towel.Length ; i ++ )
					{
						iTween.FadeTo(Dust_if_Towel[i].gameObject,0,0.1f);
						Dust_if_Towel[i].gameObject.GetComponent<Collider>().enabled = false;
						
						Dust_if_Towel[i].gameObject.GetComponent<SpriteRenderer>().enabled = false;
						if(LegSpriteRenderer != null && fairLegSprite_AfterCleaningToTowel != null)
						{
							fairLeg();
						}
					}
				}
			}
		}
		
	}

	void EnableTickMarkAndLockIt()
	{
		// In the "spa new code" scene, towel ticks slot 1, pimpleRemover 2, ShavingTool 3 and
		// waxBox 4, while soap ticks none; other scenes use the mapping below.
		if(Application.loadedLevelName == "spa new code")
		{
			if(gameObject.transform.parent.name == "soap")
			{
			}
			else if(gameObject.transform.parent.name == "towel")
			{
				TickMarks[1].SetActive (true);
				gameObject.transform.parent.GetComponent<Collider>().enabled = false;
			}
			else if(gameObject.transform.parent.name == "pimpleRemover")
			{
				TickMarks[2].SetActive (true);
				gameObject.transform.parent.GetComponent<Collider>().enabled = false;
			}
			else if(gameObject.transform.parent.name == "ShavingTool")
			{
				TickMarks[3].SetActive (true);
				gameObject.transform.parent.GetComponent<Collider>().enabled = false;
			}
			else if(gameObject.transform.parent.name == "waxBox")
			{
				TickMarks[4].SetActive (true);
				gameObject.transform.parent.GetComponent<Collider>().enabled = false;
			}
		}
		else if(gameObject.name == "soap")
		{
			TickMarks[0].SetActive(true);
			gameObject.transform.parent.GetComponent<Collider>().enabled = false;
		}
		else if(gameObject.transform.parent.name == "towel")
		{
			TickMarks[1].SetActive(true);
			gameObject.transform.parent.GetComponent<Collider>().enabled = false;
		}
		else if(gameObject.transform.parent.name == "pimpleRemover")
		{
			TickMarks[0].SetActive(true);
			gameObject.transform.parent.GetComponent<Collider>().enabled = false;
		}
		else if(gameObject.transform.parent.name == "hand_shower")
		{
			if(TickMarks[3] !=null)
			{
				TickMarks[3].SetActive(true);
			}
			gameObject.transform.parent.GetComponent<Collider>().enabled = false;
			if(CurhelpArrow != null)
			{
				CurhelpArrow.SetActive (false);
			}
		}
		else if(gameObject.transform.parent.name == "waxBox")
		{
			TickMarks[4].SetActive (true);
			gameObject.transform.parent.GetComponent<Collider>().enabled = false;
		}


		// Runs after every branch, so both arrows must be assigned.
		helpArrow.SetActive (true);
		CurhelpArrow.SetActive(false);

	}

	void fairLeg()
	{
		iTween.ColorUpdate(LegSpriteRenderer,new Color(1,1,1,1),25);
		LegSpriteRenderer.GetComponent<SpriteRenderer>().sprite = fairLegSprite_AfterCleaningToTowel;
	}


	/// <summary>
	/// Turns on the next tool's collider and makes its sprite fully opaque.
	/// </summary>
	void EnableNextTool()
	{
		nextTool.GetComponent<Collider>().enabled = true;
		Color t = nextTool.GetComponent<SpriteRenderer>().color;
		t.a = 1;
		nextTool.GetComponent<SpriteRenderer>().color = t;
	}


	public void EnableCheck() 
	{
	}

}
