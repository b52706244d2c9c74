// What every test starts from: a cleared engine, PlayerPrefs and game statics, the example's scenes
// registered and its kept objects (camera, SDK, music) made. The engine's state is shared, so the
// tests run one at a time.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected Play()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		Game.At.Clear();
		LevelSelection.level = 1;
		LevelSelection.currentlevel = 0;
		bubbleSoapGrow.count = 0;
		Tip.pimpleCount = 0;
		levelCompletionChk.itemClicked = 0;
		GirlGameConfigs.currentRewardDetrails = default;
		GirlGameConfigs.currentPageType = default;
		GirlGameConfigs.no4Popups = false;
		Game.Scenes();
		Game.Persistent();
	}

	protected static GameObject At(string name) { return Game.At[name]; }

	protected static T At<T>(string name) { return Game.At[name].GetComponent<T>(); }

	/// <summary>Loads the scene and plays 1.5 s of it, past its scripts' one-second set-ups.</summary>
	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Host.Run(1.5f);
	}

	protected static void Tap(GameObject go)
	{
		Host.Press(go);
		Host.Release(go);
	}

	/// <summary>Runs a UI button's handler with that button selected, as the event system does.</summary>
	protected static void Click(GameObject button, Action handler)
	{
		EventSystem.current.SetSelectedGameObject(button);
		handler();
	}

	protected static string Log(Action act)
	{
		var output = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { act(); }
		finally { Console.SetOut(output); }
		return log.ToString();
	}

	protected static bool Shown(GameObject go) { return go.GetComponent<SpriteRenderer>().enabled; }

	protected static bool Usable(GameObject tool) { return tool.GetComponent<Collider>().enabled && tool.GetComponent<SpriteRenderer>().color.a == 1; }
}
