// The ad rewards, purchases and promo codes, and the SDK test pages.
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

public class SdkTests : Play
{
	/// <summary>
	/// The reward and purchase callbacks live on the kept SDK object that Play makes.
	/// </summary>
	static CallBAcksVideoInapps Callbacks { get { return At<CallBAcksVideoInapps>("SDK"); } }

	public SdkTests()
	{
		// One frame runs the SDK object's start-up code before each test.
		Host.Frame();
	}

	[Fact]
	public void AVideoNotWatchedFullyGivesNothing()
	{
		GirlGameConfigs.currentRewardDetrails = GTARewardType.videoRewardCoins;
		// With false, meaning the video was not watched fully, nothing is added even though a coin
		// reward is pending.
		var log = Log(() => Callbacks.VideoWatchedCallBacks(false));
		Assert.Contains("Not rewarded..!", log);
		Assert.DoesNotContain("Coins added", log);
	}

	[Fact]
	public void CoinRewardsAddCoinsAndOpenOrCloseTheWatchVideoPopUp()
	{
		// Made before the frame so its set-up runs, then deactivated. This way the first reward
		// visibly opens it.
		var popUp = Game.Make("watch video", null, false, typeof(WatchVideoPop));
		At<GirlGameConfigs>("SDK").videoRewardCoinsToAdd = 10;
		Host.Frame();
		popUp.SetActive(false);
		GirlGameConfigs.currentRewardDetrails = GTARewardType.videoRewardCoins;
		// The single reward adds videoRewardCoinsToAdd, which is 10, and opens the pop-up.
		Assert.Contains("Coins added... 10", Log(() => Callbacks.VideoWatchedCallBacks(true)));
		Assert.True(popUp.activeSelf);
		GirlGameConfigs.currentRewardDetrails = GTARewardType.videoRewardCoinsDouble;
		// The double reward adds 2 × 10 = 20 and closes the pop-up.
		Assert.Contains("Coins added... 20", Log(() => Callbacks.VideoWatchedCallBacks(true)));
		Assert.False(popUp.activeSelf);
	}

	[Fact]
	public void PurchasesRemoveAdsOrAlsoUnlockEveryLevelAndItem()
	{
		Callbacks.InappSuccessCallBacks(new GooglePurchase { productId = "noads" });
		Assert.Equal("true", PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone));
		Assert.True(GirlGameConfigs.no4Popups);
		// No-ads only stores the flag and leaves the level count untouched. It stays at the 0 that
		// cleared prefs give.
		Assert.Equal(0, PlayerPrefs.GetInt("LevelUnlocked"));
		Callbacks.InappSuccessCallBacks(new GooglePurchase { productId = "unlockall" });
		Assert.Equal(3, PlayerPrefs.GetInt("LevelUnlocked"));
		// i / 8 gives categories 0 to 6 and i % 8 gives items 0 to 7, so keys "Lock00" to "Lock67"
		// must all be 1.
		Assert.All(Enumerable.Range(0, 56), i => Assert.Equal(1, PlayerPrefs.GetInt("Lock" + i / 8 + i % 8)));
	}

	[Fact]
	public void APromoCodeWorksOnceAndAnyOtherCodeIsInvalid()
	{
		// The same code a second time is refused as already used, and an unknown code is invalid.
		Assert.Contains("Successfully Promo Code activated..!", Log(() => Callbacks.onPromoCodeCallBack("yes")));
		Assert.Contains("Promo Code already used..!", Log(() => Callbacks.onPromoCodeCallBack("yes")));
		Assert.Contains("Promo Code Invalid..!", Log(() => Callbacks.onPromoCodeCallBack("no")));
	}

	[Fact]
	public void TheUnlockAllPromoCodeOpensEveryLevel()
	{
		// This special code should leave every level image in LevelSelection without its lock.
		Callbacks.onPromoCodeCallBack("bribevia393");
		Load("LevelSelection");
		Assert.All(At<LevelSelection>("LevelSelection").levelimg, l => Assert.False(l.transform.GetChild(0).gameObject.activeSelf));
	}

	[Fact]
	public void MenuTestPageButtonsReachTheSdkAndBillingLeavesTheGameUnpaid()
	{
		// An empty Ingame scene is registered so that the Load Game button has somewhere to go.
		Host.AddScene("Ingame", () => { });
		Game.Make("menu page", null, false, typeof(Menu));
		Host.Frame();
		var log = Log(() =>
		{
			// The buttons are clicked by name, in order, while one log captures all their console
			// output.
			foreach (var button in new[] { "Web1", "Web2", "Web3", "Web4", "ShareFullScreen", "Unity Video", "Purchase No Ads" }) Host.Click(button);
		});
		foreach (var line in new[] { "Web view 1", "Web view 4", "Sharing a screenshot", "VideoWatchedCallBacks=True", "Coins added", "was not bought" }) Assert.Contains(line, log);
		// Billing reports the no-ads product as not bought, so the flag stays an empty string.
		Assert.Equal("", PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone));
		Host.Click("Load Game");
		Assert.Equal(AdsPageType.menu, GirlGameConfigs.currentPageType);
		Assert.Equal("Ingame", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCompletePageLoadsTheMenuOrIngameAndAsksForTheLcAd()
	{
		// Every load of Ingame makes a level-complete page, so a test can click its buttons.
		Host.AddScene("Ingame", () => Game.Make("level complete page", null, false, typeof(Lvc)));
		Application.LoadLevel("Ingame");
		Host.Run(0.04f);
		Host.Click("Load Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(AdsPageType.lc, GirlGameConfigs.currentPageType);
		// The Menu scene has no page of its own, so one is made by hand and given a frame to
		// start.
		Game.Make("level complete page", null, false, typeof(Lvc));
		Host.Frame();
		// The page type is reset to menu, so the next click is shown to set lc again.
		GirlGameConfigs.currentPageType = AdsPageType.menu;
		Host.Click("Load Ingame");
		Assert.Equal("Ingame", Application.loadedLevelName);
		Assert.Equal(AdsPageType.lc, GirlGameConfigs.currentPageType);
	}
}
