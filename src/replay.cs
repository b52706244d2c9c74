/*
 * Restart and home handlers: _reply resumes the looping sound and reloads the current scene, and
 * gotohome loads Menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class replay : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{

	}

	public void _reply()
	{
		LoopSoundManager.Instance.Resume ();
		Application.LoadLevel (Application.loadedLevel);
	}

	public void gotohome()
	{
		Application.LoadLevel ("Menu");
	}
}
