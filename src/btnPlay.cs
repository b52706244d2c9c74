using UnityEngine;

public class btnPlay : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{}
	
	void OnMouseUp () 
	{
		// Needs a scene named "LevelSelection" in the build.
		Application.LoadLevel("LevelSelection");
	}
}
