using UnityEngine;

/// <summary>
/// Timer that toolDragSoapRemover switches off when its tool is grabbed.
/// </summary>
public class cucuTimer : MonoBehaviour
{
}
