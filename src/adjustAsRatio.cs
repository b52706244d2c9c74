/*
 * Picks this object's height once at start from the screen's width-to-height ratio; Update only
 * logs that height.
 */
using UnityEngine;

public class adjustAsRatio : MonoBehaviour {
	private float ratio;
	
	void Start () 
	{
		float w = Screen.width;
		float h = Screen.height;
		
		print ("Y "+transform.position.y);
		
		ratio = w/h;
		
		print ("ratio "+ratio);
		
		
		// Example: a 1080 by 1920 screen gives 0.5625, below 0.6, so y becomes 22.91.
		if(ratio <0.6f)
		{
			print ("Its 16:9 ");
			transform.position = new Vector3(transform.position.x,22.91f,transform.position.z);
		}
		else
		{
			print ("Its 16:10 ");
			transform.position = new Vector3(transform.position.x,24.93f,transform.position.z);
		}
	}
	
	
	void Update () 
	{
		print ("Y "+transform.position.y);
	}
	
}
