/*
 * Holds the sprite that neckLaceClick copies onto currNecklace.
 */
using UnityEngine;

public class connectedNecklace : MonoBehaviour
{

    public Sprite currNecklace;

}
