/*
 * Holds the sprite that eyeLashClick copies onto currEyeLash.
 */
using UnityEngine;

public class connectedEyeLash : MonoBehaviour {

	public Sprite curEyeLash;
}
