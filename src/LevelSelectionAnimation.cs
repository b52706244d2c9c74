/*
 * Plays a staggered pop-in of the level-selection screen when the object starts. Each assigned
 * object is set to a tiny or zero local x/y scale and tweened back to its scene scale over half a
 * second with an overshooting ease. Rising delays from 0.7 s to 1.8 s bring in the top buttons
 * first, then the three frames together, then the bottom board and the arrow buttons.
 */
using UnityEngine;

public class LevelSelectionAnimation : MonoBehaviour
{
	public GameObject btnHome;
	public GameObject btnSetting;
	public GameObject btnStore;
	public GameObject btnLeft;
	public GameObject btnRight;
	public GameObject downBoard;
	/// <summary>
	/// Only indices 0 to 2 are animated, so fewer than three entries throws when Start runs.
	/// </summary>
	public GameObject[] frame;

	void Start ()
	{
		levelSelection_Animation ();
	}

	void levelSelection_Animation ()
	{
		// ScaleFrom starts x and y at 0.01 and returns them to the editor scale, leaving z
		// unchanged.
		iTween.ScaleFrom (btnHome, iTween.Hash ("x", 0.01, "y", 0.01, "time", .5, "delay", .7, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
		iTween.ScaleFrom (btnSetting, iTween.Hash ("x", 0.01, "y", 0.01, "time", .5, "delay", .9, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
		iTween.ScaleFrom (btnStore, iTween.Hash ("x", 0.01, "y", 0.01, "time", .5, "delay", 1.1, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
		// Frames start from zero rather than 0.01, and all three share the 1.3 s delay so they
		// appear at once.
		iTween.ScaleFrom (frame [0], iTween.Hash ("x", 0, "y", 0, "time", .5, "delay", 1.3, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
		iTween.ScaleFrom (frame [1], iTween.Hash ("x", 0, "y", 0, "time", .5, "delay", 1.3, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
		iTween.ScaleFrom (frame [2], iTween.Hash ("x", 0, "y", 0, "time", .5, "delay", 1.3, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
		iTween.ScaleFrom (downBoard, iTween.Hash ("x", 0.01, "y", 0.01, "time", .5, "delay", 1.5, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
		iTween.ScaleFrom (btnRight, iTween.Hash ("x", 0.01, "y", 0.01, "time", .5, "delay", 1.68, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
		iTween.ScaleFrom (btnLeft, iTween.Hash ("x", 0.01, "y", 0.01, "time", .5, "delay", 1.8, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
	}
}
