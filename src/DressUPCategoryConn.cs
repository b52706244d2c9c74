using UnityEngine;

/// <summary>
/// Holds a sub-category object; the class has no behaviour of its own.
/// </summary>
public class DressUPCategoryConn : MonoBehaviour
{
    public GameObject SubCategory;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
