/*
 * Stores the object's starting world position when the scene starts.
 */
using UnityEngine;

public class cucumber : MonoBehaviour
{

    bool isMouseUp;
    Vector3 defPos;
    bool onTarget;
    Vector3 targetPos;

	void Start ()
	{

        defPos = this.transform.position;
    }
}
