/*
 * Moves this arrow's y to one of four stored heights, picked by curPos, while
 * levelCompletionChk.itemClicked is 2, 3 or 4.
 */
using UnityEngine;

public class arrowHelp : MonoBehaviour {
	public Transform[] pos;
	public Transform facePos;

	public GameObject faceIndicatorHand;

	public Vector3 offset;

	private Vector3[] initPos = new Vector3[4];

	/// <summary>
	/// 1-based: each read uses curPos-1, so 0 would be out of range.
	/// </summary>
	public static int curPos;
	void Start () 
	{
		// Heights are copied at start, so pos needs four entries and later moves of those
		// transforms are ignored.
		initPos[0] = pos[0].position;
		initPos[1] = pos[1].position;
		initPos[2] = pos[2].position;
		initPos[3] = pos[3].position;
		curPos = 1;	
		
		transform.position = new Vector3(transform.position.x,pos[curPos-1].position.y,transform.position.z);
	}
	
	
	void Update () 
	{
	
		if(levelCompletionChk.itemClicked == 1)
		{
		}
		else if(levelCompletionChk.itemClicked == 2)
		{
			transform.position = new Vector3(transform.position.x,initPos[curPos-1].y,transform.position.z);
			
		}
		else if(levelCompletionChk.itemClicked == 3)
		{
			transform.position = new Vector3(transform.position.x,initPos[curPos-1].y,transform.position.z);
		}
		else if(levelCompletionChk.itemClicked == 4)
		{
			transform.position = new Vector3(transform.position.x,initPos[curPos-1].y,transform.position.z);
		}
	}
}
