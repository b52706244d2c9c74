/*
 * Holds one sprite for a picker to read; it has no behaviour.
 */
using UnityEngine;

public class connectedDress : MonoBehaviour {

	public Sprite curDress;
}
