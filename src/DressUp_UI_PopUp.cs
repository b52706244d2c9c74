/*
 * Each frame, slides this object's x position toward 50, or toward -40 while move is true, leaving
 * y and z unchanged.
 */
using UnityEngine;

public class DressUp_UI_PopUp : MonoBehaviour
{
    public bool move = false;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(!move)
        {
            // Each frame covers 10% of the remaining gap, so the motion slows near the target and
            // its speed depends on frame rate.
            transform.position = Vector3.Lerp(transform.position, new Vector3(50, transform.position.y, transform.position.z), 0.1f);
        }
        else
        {
            transform.position = Vector3.Lerp(transform.position, new Vector3(-40, transform.position.y, transform.position.z), 0.1f);
        }
    }
}
