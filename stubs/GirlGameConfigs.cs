// Stand-in for the maker's ad and share SDK, not its code: written from what the game's scripts call.
// Nothing is shown or shared: it logs what it would open. Every ad is ready, plays at once and is
// watched in full. The SDK calls back through SendMessage on its own object, which also carries the
// game's receiver, CallBAcksVideoInapps.
using UnityEngine;

public enum AdsPageType { menu, ingame, lc, BlankPage }

public enum GTARewardType { videoRewardCoins, videoRewardCoinsDouble, unlockWeapon, unlockmissions, fullhealthresume }

public class GirlGameConfigs : MonoBehaviour
{
	public static GirlGameConfigs mee;
	public static GTARewardType currentRewardDetrails;
	public static AdsPageType currentPageType;
	public static bool no4Popups;
	/// <summary>The PlayerPrefs key that marks ads as removed.</summary>
	public const string NoAdsDone = "NoAdsDone";
	public const string discountID = "discount";
	public int videoRewardCoinsToAdd;
	/// <summary>Product ids, set by the scene.</summary>
	public string[] skus;

	void Awake()
	{
		mee = this;
	}

	public static void jarToast(string message)
	{
		Debug.Log("Toast: " + message);
	}

	public void showRotationAds(int level, AdsPageType page, bool force)
	{
		currentPageType = page;
		SendMessage("showRotationAds_Start");
		SendMessage("showRotationAds_End");
	}

	/// <summary>The rewarded video of a locked dress-up item.</summary>
	public void ShowAd(string placement)
	{
		currentRewardDetrails = GTARewardType.unlockmissions;
		SendMessage("VideoWatchedCallBacks", true);
	}

	/// <summary>Plays the rewarded video for the reward already chosen in currentRewardDetrails.</summary>
	public bool ShowUnityRewardedAd(string placement)
	{
		SendMessage("VideoWatchedCallBacks", true);
		return true;
	}

	public void showWebViewAt(int index)
	{
		Debug.Log("Web view " + index);
	}

	public void ShareScreehshotFullScreen()
	{
		Debug.Log("Sharing a screenshot of the full screen");
	}

	public void shareFB(string url)
	{
		Debug.Log("Sharing " + url);
	}
}

public class WatchVideoPop : MonoBehaviour
{
	public static WatchVideoPop Instance;

	void Awake()
	{
		Instance = this;
	}

	public void CloseMe()
	{
		gameObject.SetActive(false);
	}
}
