/*
 * Adds no behavior; its Start method is empty.
 */
using UnityEngine;

public class toolDragPimpleRemover : MonoBehaviour {

	void Start () {
	
	}

}
