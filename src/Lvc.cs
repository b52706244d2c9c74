/*
 * Draws a plain IMGUI panel for the level-complete scene whose two buttons load the Menu or Ingame
 * scene and request a rotation ad for the lc page.
 */
using UnityEngine;

public class Lvc : MonoBehaviour
{
	void Start ()
	{
	
	}

	void OnGUI ()
	{
		GUILayout.Space (5);
		GUILayout.Label ("Inside Level Complete:");
		if (GUILayout.Button ("Load Menu", GUILayout.Width (100))) {
			Application.LoadLevel ("Menu");
			GirlGameConfigs.mee.showRotationAds (1, AdsPageType.lc, false);
		}
		GUILayout.Space (10);
		if (GUILayout.Button ("Load Ingame", GUILayout.Width (100))) {
			Application.LoadLevel ("Ingame");
			GirlGameConfigs.mee.showRotationAds (1, AdsPageType.lc, false);
		}
	}
}
