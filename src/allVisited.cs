/*
 * Sets a public flag when the object is clicked; nothing here clears it.
 */
using UnityEngine;

public class allVisited : MonoBehaviour {

    public bool isAllVisited =false;
    
	void Start ()
	{

	}

	void OnMouseDown()
	{
		isAllVisited = true;
	}

}
