/*
 * Holds the sprite that LipClicks copies onto currlip.
 */
using UnityEngine;

public class connectedLip : MonoBehaviour {

	public Sprite curLip;
}
