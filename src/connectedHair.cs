/*
 * Holds one sprite for a picker to read; it has no behaviour.
 */
using UnityEngine;

public class connectedHair : MonoBehaviour {

	public Sprite curHair;
}
