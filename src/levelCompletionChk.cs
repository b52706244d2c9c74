using UnityEngine;

/// <summary>
/// Holds the item count that arrowHelp reads.
/// </summary>
public class levelCompletionChk : MonoBehaviour
{
	public static int itemClicked;
}
