/*
 * A tool tip collider that removes any object it touches whose name equals thingToRemove, either
 * by shrinking it to zero over one second or by fading it out in 0.1 s. Pimples add to a shared
 * static count. A removed bubble also hides its parent's sprite and swaps FairLeg to the clean
 * sprite. An optional effect prefab spawns at the tip, and all children of the removed object
 * shrink as well.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tip : MonoBehaviour
{
    public string thingToRemove;
	private bool isDusty;
	public enum disappearingStyle {alpa,size}
	public disappearingStyle style;
    public GameObject[] Dust;
    public GameObject FairLeg;
    public Sprite FairLegSprite;
	public GameObject effect;
    /// <summary>
    /// Static, so it accumulates across all instances and across scene loads.
    /// </summary>
    public static int pimpleCount;
	
	void Start ()
	{

		
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.name == thingToRemove)
		{

			if (style == disappearingStyle.size) {
				iTween.ScaleTo (col.gameObject, new Vector3 (0, 0, 1), 1);
			} else {
				print ("Fade .. ");
					iTween.FadeTo (col.gameObject, 0, 0.1f);
			}

			if (col.gameObject.name == "pimple") {
				pimpleCount++;
				print ("pimple count " + pimpleCount);

			}
			print ("REmove Bubbles");
            if (col.gameObject.name == "bubble" )
            {
                // The parent's renderer is optional; without one, only the bubble itself is
                // removed.
                if (col.transform.parent.gameObject.GetComponent<SpriteRenderer>() != null)
                {
                    col.transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                }     

                if (FairLeg != null)
                {
                    FairLeg.GetComponent<SpriteRenderer>().sprite = FairLegSprite;
                   
                }

            }

            if (effect != null)
            {
                GameObject hs = Instantiate(effect);
                hs.transform.position = transform.position;
            }

            for (int i = 0; i < col.gameObject.transform.childCount; i++)
            {
				iTween.ScaleTo (col.gameObject.transform.GetChild(i).gameObject, new Vector3 (0, 0, 1), 1);
            }
		}
	}

	void OnTriggerExit(Collider col)
	{
        if (col.name == "dust")
        {
			    isDusty = false;
            
           
			}

	}

}
