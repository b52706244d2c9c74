/*
 * Draws a menu with Unity's immediate-mode GUI, where each button press calls the shared
 * GirlGameConfigs.mee object. Presses show ads and then load the "Ingame" scene, open web views 1
 * to 4, share a full-screen screenshot, play a rewarded video, or start a no-ads purchase.
 */
using UnityEngine;
using System.Collections.Generic;

public class Menu : MonoBehaviour
{
	void Start ()
	{
	}

	/// <summary>
	/// OnGUI can run several times per frame, and a button returns true only on the event in which
	/// it is clicked.
	/// </summary>
	void OnGUI ()
	{
		GUILayout.Space (5);
		GUILayout.Label ("Inside Menu Page:");
	
		// Load Game
		if (GUILayout.Button ("Load Game", GUILayout.Width (100f))) {

			// The ad request is made before the scene load, in the same click.
			GirlGameConfigs.mee.showRotationAds(1,AdsPageType.menu,false);
			Application.LoadLevel ("Ingame");
		}

		GUILayout.Space (15);

		// Web1
		if (GUILayout.Button ("Web1", GUILayout.Width (100f))) {
			GirlGameConfigs.mee.showWebViewAt(1);
		}

		
		GUILayout.Space (12);
		
		// Web2
		if(GUILayout.Button("Web2", GUILayout.Width(100f)))
		{
			GirlGameConfigs.mee.showWebViewAt(2);
		}

		
		GUILayout.Space (12);
		
		// Web3
		if(GUILayout.Button("Web3", GUILayout.Width(100f)))
		{
			GirlGameConfigs.mee.showWebViewAt(3);
		}
		
		
		GUILayout.Space (12);
		
		// Web4
		if(GUILayout.Button("Web4", GUILayout.Width(100f)))
		{
			GirlGameConfigs.mee.showWebViewAt(4);
		}

		GUILayout.Space (12);

		// ShareFullScreen
		if (GUILayout.Button ("ShareFullScreen", GUILayout.Width (100f))) {
			GirlGameConfigs.mee.ShareScreehshotFullScreen();
		}
		

		GUILayout.Space (22);
		
		// Unity Video
		if(GUILayout.Button("Unity Video", GUILayout.Width(150f)))
		{	
			// Vungle is tried only when the Unity ad returns false and Vungle reports an advert
			// available; otherwise only the log line runs.
			if(!GirlGameConfigs.mee.ShowUnityRewardedAd("rewarded"))
			{
				Debug.Log("Unity Ad is not ready..");
				if(Vungle.isAdvertAvailable())
				{
					//play an advert
					var options = new Dictionary<string,object>();
					options["incentivized"]=true;
					options["placement"] = "Menu";
					Vungle.playAdWithOptions(options);
				}
			}   
		}

		GUILayout.Space (22);
		
		// Purchase No Ads
		if(GUILayout.Button("Purchase No Ads"))
		{	
			// The purchase result is not handled in this method.
			Prime31.GoogleIAB .purchaseProduct("com.girlgames.princessmakeupsalon.noads","payload that gets stored and returned");
		}
	}
}
