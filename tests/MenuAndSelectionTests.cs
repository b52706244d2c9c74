// The menu, the level selection, the level-complete panel, pause and
// replay, and the music.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Covers the scenes between the menu and a level, plus the pause, replay and music objects that
/// load them.
/// </summary>
public class MenuAndSelectionTests : Play
{
	/// <summary>
	/// Looked up again on each use, so it refers to the object of the latest LevelSelection load.
	/// </summary>
	static LevelSelection Selection { get { return At<LevelSelection>("LevelSelection"); } }

	/// <summary>
	/// One entry per level image. An entry is true when that image's first child, the lock, is
	/// active.
	/// </summary>
	static bool[] Locks() { return Selection.levelimg.Select(l => l.transform.GetChild(0).gameObject.activeSelf).ToArray(); }

	static AudioSource Music { get { return At<AudioSource>("Sound"); } }

	[Fact]
	public void PlayButtonOpensTheLevelSelection()
	{
		Load("Menu");
		Tap(At("btnPlay"));
		// Tapping Play should switch scenes without any extra frames being run.
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionStartsTheMusicTheAdAndLevelOne()
	{
		Load("LevelSelection");
		Assert.True(Music.isPlaying && Music.loop);
		Assert.Same(SoundManager.Instance.Clips[0], Music.clip);
		Assert.Equal(AdsPageType.BlankPage, GirlGameConfigs.currentPageType);
		// The first visit sets the unlock count to 1, so only the first of the three levels is
		// open.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelUnlocked"));
		Assert.Equal(new[] { false, true, true }, Locks());
		// Left is hidden on the first panel and Right stays shown.
		Assert.False(At("Left").activeSelf);
		Assert.True(At("Right").activeSelf);
	}

	[Fact]
	public void LevelSelectionShowsTheLastPanelForLevelThreeAndAtMostThreeUnlocks()
	{
		LevelSelection.currentlevel = 3;
		PlayerPrefs.SetInt("LevelUnlocked", 4);
		Load("LevelSelection");
		// Panels are 1000 apart, so currentlevel 3 shows the third panel at −2000. Only that
		// panel's text is active.
		Assert.Equal(-2000, At("holder").transform.localPosition.x);
		Assert.Equal(new[] { false, false, true }, Selection.texts.Select(t => t.activeSelf));
		// An unlock count of 4 is more than there are levels, and all three are simply open.
		Assert.Equal(new[] { false, false, false }, Locks());
		Assert.False(At("Right").activeSelf);
	}

	[Fact]
	public void LeftAndRightSlideThePanelsWithinZeroToTwo()
	{
		Load("LevelSelection");
		Click(At("Left"), () => Selection.LevelActions("Left"));
		Host.Run(1.1f);
		// 1.1 s is enough for one slide to finish. One Left moves from 0 to −1000.
		Assert.Equal(-1000, At("holder").transform.localPosition.x);
		Assert.False(Selection.texts[0].activeSelf);
		Assert.True(Selection.texts[1].activeSelf);
		for (int i = 0; i < 2; i++) Click(At("Left"), () => Selection.LevelActions("Left"));
		Host.Run(1.1f);
		// Two more Lefts stop at −2000, the last of panels 0 to 2, and Right is hidden there.
		Assert.Equal(-2000, At("holder").transform.localPosition.x);
		Assert.False(At("Right").activeSelf);
		Click(At("Right"), () => Selection.LevelActions("Right"));
		Host.Run(1.1f);
		Assert.Equal(-1000, At("holder").transform.localPosition.x);
		Assert.True(Selection.texts[1].activeSelf);
		Assert.False(Selection.texts[2].activeSelf);
	}

	[Fact]
	public void AnUnlockedLevelOpensHalfASecondLaterKeepingOnlyTheKeptObjects()
	{
		Load("LevelSelection");
		var holder = At("holder");
		Click(At("Dressing"), () => Selection.LevelActions("Dressing"));
		// The level opens between 0.48 s and 0.52 s, matching a half-second delay.
		Host.Run(0.48f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Host.Run(0.04f);
		Assert.Equal("MainGame new code", Application.loadedLevelName);
		// After the scene change the old holder compares false as a destroyed object. The camera,
		// SDK and music objects survive the change.
		Assert.False(holder);
		Assert.True(At("Sound") && At("SDK") && At("Main Camera"));
		Assert.Equal(1, LevelSelection.level);
	}

	[Fact]
	public void ALockedLevelDoesNotOpen()
	{
		Load("LevelSelection");
		// On a first run both of these levels are locked, so neither click leads anywhere.
		Click(At("Leg"), () => Selection.LevelActions("Leg"));
		Click(At("Face"), () => Selection.LevelActions("Face"));
		Host.Run(1);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionItemsPopInOneAfterAnother()
	{
		// Loads without Load's 1.5 s run, so the pop-in can be watched from its start.
		Application.LoadLevel("LevelSelection");
		Host.Run(0.04f);
		// At 0.04 s btnHome starts at scale 0.01, while Leg is still flat on y.
		Assert.Equal(0.01f, At("btnHome").transform.localScale.x);
		Assert.Equal(0, At("Leg").transform.localScale.y);
		Host.Run(1.1f);
		Assert.NotEqual(1, At("btnHome").transform.localScale.x);
		Host.Run(0.14f);
		Assert.Equal(Vector3.one, At("btnHome").transform.localScale);
		// By about 1.28 s btnHome has finished but Right has not. Right finishes by about 2.48 s.
		Assert.NotEqual(Vector3.one, At("Right").transform.localScale);
		Host.Run(1.2f);
		Assert.Equal(Vector3.one, At("Right").transform.localScale);
	}

	/// <summary>
	/// Sets the unlock count, loads the dressing scene and shows its well-done panel. The single
	/// frame lets the panel's activation code run.
	/// </summary>
	static void WellDone(int unlocked)
	{
		PlayerPrefs.SetInt("LevelUnlocked", unlocked);
		Load("MainGame new code");
		At("WellDone").SetActive(true);
		Host.Frame();
	}

	[Fact]
	public void FinishingTheNewestLevelUnlocksTheNextAndPopsThePanelIn()
	{
		WellDone(1);
		// Play sets LevelSelection.level to 1. Finishing level 1 while the count is 1 raises the
		// count to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("LevelUnlocked"));
		Assert.Equal(AdsPageType.lc, GirlGameConfigs.currentPageType);
		// The board starts at scale 0.01. After 1.5 s the share button is at full size and the
		// background is opaque.
		Assert.Equal(0.01f, At("Weldone_Board").transform.localScale.x);
		Host.Run(1.5f);
		Assert.Equal(Vector3.one, At("ShareBtn").transform.localScale);
		Assert.Equal(1, At<SpriteRenderer>("bg").color.a);
	}

	[Fact]
	public void FinishingAnOlderLevelDoesNotRaiseTheUnlockCount()
	{
		WellDone(3);
		// With level 1 finished and the count already at 3, the count stays at 3.
		Assert.Equal(3, PlayerPrefs.GetInt("LevelUnlocked"));
	}

	[Fact]
	public void WellDoneButtonsReplayGoHomeGoOnAndShare()
	{
		LevelSelection.level = 2;
		Load("spa new code");
		At("WellDone").SetActive(true);
		Host.Frame();
		var next = At<Next>("WellDone");
		// Share only writes its sharing message to the console, which Log captures.
		Assert.Contains("Sharing http://games.example/princesssalon/fb/", Log(next.clicked_Share));
		bubbleSoapGrow.count = 5;
		next.clicked_Replay();
		// Replay resets the static bubble count before the scene reloads.
		Assert.Equal(0, bubbleSoapGrow.count);
		Host.Run(0.52f);
		Assert.Equal("spa new code", Application.loadedLevelName);
		// The reload after about half a second destroys the old panel, so next compares false. The
		// new panel is fetched again by name.
		Assert.False(next);
		At<Next>("WellDone").clicked_home();
		Host.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);
		// Reloads the spa scene, because the home button left it.
		Load("spa new code");
		At<Next>("WellDone").clicked_Next();
		Host.Frame();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void ResumeCarriesOnTheMusicAndClosesThePausePage()
	{
		Load("LevelSelection");
		// Built inside LevelSelection so that the Sound object's music exists to resume.
		var resume = Game.Make("pause panel", null, false, typeof(Resume)).GetComponent<Resume>();
		resume.btnPause = Game.Make("btnPause", null, false, typeof(Image));
		resume.btnHome = Game.Make("btnHome", null, false, typeof(Image));
		resume.pausePage = Game.Make("pausePage");
		// Both images are switched off first, so the assertion below shows that resume turns them
		// back on.
		resume.btnPause.GetComponent<Image>().enabled = resume.btnHome.GetComponent<Image>().enabled = false;
		Music.Pause();
		resume._Resume();
		Assert.True(Music.isPlaying);
		Assert.True(resume.btnPause.GetComponent<Image>().enabled && resume.btnHome.GetComponent<Image>().enabled);
		Assert.False(resume.pausePage.activeSelf);
		// The menu appears only after a frame, so the load waits for the next frame.
		resume.changehome();
		Host.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ReplayReloadsTheCurrentSceneAndHomeGoesToTheMenu()
	{
		Load("spa new code");
		// Held so that after the reload it can be checked as destroyed, while At("soap") finds the
		// new one.
		var soap = At("soap");
		var page = Game.Make("replay", null, false, typeof(replay)).GetComponent<replay>();
		page._reply();
		Host.Frame();
		Assert.Equal("spa new code", Application.loadedLevelName);
		Assert.False(soap);
		Assert.True(At("soap"));
		Game.Make("replay", null, false, typeof(replay)).GetComponent<replay>().gotohome();
		Host.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MusicPlaysThroughSceneLoadsAndTheSoundObjectPlaysTheLevelClip()
	{
		Load("LevelSelection");
		Load("Menu");
		// The music object is kept across loads and keeps playing clip 0 through the menu.
		Assert.True(Music.isPlaying);
		Assert.Same(SoundManager.Instance.Clips[0], Music.clip);
		var sound = Game.Make("sound", null, true, typeof(soundTest));
		Host.Frame();
		Tap(sound);
		// Tapping the sound object switches the same source to clip 1 and loops it.
		Assert.Same(SoundManager.Instance.Clips[1], Music.clip);
		Assert.True(Music.isPlaying && Music.loop);
	}
}
