/*
 * Holds one sprite, in a field named curCrown, for a picker to read.
 */
using UnityEngine;

public class connectedEaring : MonoBehaviour {

    public Sprite curCrown;

}
