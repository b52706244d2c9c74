/*
 * A bubble that grows from zero to its original scale over one second each time it is enabled.
 * Each enable adds one to the shared static count that LegSoap checks against 12. In the scene
 * "MainGame new code", it then loses 0.1 alpha every 0.2 s.
 */
using UnityEngine;

public class bubbleSoapGrow : MonoBehaviour
{
    Vector3 defScale;
    public static int count;

	void Awake()
	{
        // Stored in Awake, before the first OnEnable sets the scale to zero.
        defScale = transform.localScale;
     
    }
    void OnEnable()
    {
        print("CAlled .. ");
        this.transform.localScale = Vector3.zero;
        iTween.ScaleTo(this.gameObject, new Vector3(defScale.x, defScale.y, 1), 1);
        // Counts every enable, including re-enables; each level's soap and Next.clicked_Replay reset it.
        count++;
        print("Count " + count);
        if (Application.loadedLevelName == "MainGame new code")
        {
            InvokeRepeating("Fadeoff", 0.4f, 0.2f);
        }
    }

  
  
   
    void Update()
    {
       
    }

    void Fadeoff()
    {
        Color col =GetComponent<SpriteRenderer>().color;
        if(col.a >= 0)
        {
            col.a -= 0.1f;
        }
        GetComponent<SpriteRenderer>().color = col;
    }

}
