// The dress-up level, its item buttons, and its tabs and panels.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test here starts from the state Play's constructor sets up, loads the DressUp scene itself
/// where it needs one, and drives the level through its public methods.
/// </summary>
public class DressUpTests : Play
{
	/// <summary>
	/// Reads DressupLevel.instance again on each use, so it always refers to whichever DressUp
	/// scene the test loaded last.
	/// </summary>
	static DressupLevel Level { get { return DressupLevel.instance; } }

	/// <summary>
	/// An item button counts as locked when its first child is active. The index is zero-based, so
	/// item 5 is the sixth button.
	/// </summary>
	static bool Locked(int item) { return Level.allobjs[item].transform.GetChild(0).gameObject.activeSelf; }

	/// <summary>
	/// Selects the button first, then calls SideActions with the same index, just as a real click
	/// on that button would.
	/// </summary>
	static void Pick(int item) { Click(Level.allobjs[item], () => Level.SideActions(item)); }

	[Fact]
	public void FirstRunLocksItemsSixToEightAndPlaysTheLevelMusic()
	{
		Load("DressUp");
		// Indices 5 to 7 are the sixth to eighth buttons, which is why the test name says six to
		// eight.
		Assert.Equal(new[] { false, false, false, false, false, true, true, true }, Enumerable.Range(0, 8).Select(Locked));
		// Play clears PlayerPrefs before each test, so a 0 here means loading the scene did not
		// set this lock key.
		Assert.Equal(0, PlayerPrefs.GetInt("Lock67"));
		// Clip 1 is the level's music. The level-selection tests expect clip 0 there instead.
		Assert.Same(SoundManager.Instance.Clips[1], At<AudioSource>("Sound").clip);
		Assert.True(At("tt1").activeSelf);
	}

	[Fact]
	public void ACategoryFillsTheItemButtonsZoomsAndAnItemDressesTheModel()
	{
		Load("DressUp");
		// Category 4 should relabel the buttons with its own sprites and set zoomIn. Category 2
		// later clears zoomIn again, which matches the tab test, where only categories four to
		// seven zoom.
		Level.DownActions(4);
		Assert.Equal("earrings button 7", Level.allobjs[7].GetComponent<Image>().sprite.name);
		Assert.True(Level.anim.GetBool("zoomIn"));
		Pick(2);
		// A single earrings item dresses both ears with the same sprite.
		Assert.Equal("earrings 2", Game.Worn(At("left ear")));
		Assert.Equal("earrings 2", Game.Worn(At("right ear")));
		Level.DownActions(2);
		Assert.False(Level.anim.GetBool("zoomIn"));
		Pick(4);
		Assert.Equal("hair 4", Game.Worn(At("hair")));
	}

	[Fact]
	public void ALockedItemPlaysItsVideoAndUnlocksWithoutDressing()
	{
		Load("DressUp");
		Level.DownActions(3);
		Pick(5);
		// The key is "Lock" followed by two digits: the category minus one, then the item.
		// Category 3, item 5 gives "Lock25". The unlock-all purchase test writes the same keys for
		// categories 0 to 6.
		Assert.Equal(1, PlayerPrefs.GetInt("Lock25"));
		Assert.False(Locked(5));
		// The crown keeps the sprite it was made with, so unlocking an item does not also dress
		// it.
		Assert.Equal("crown", Game.Worn(At("crown")));
		Level.DownActions(1);
		// After switching to category 1, button 5 shows category 1's own lock again. Lock state
		// follows the category, not the button.
		Assert.True(Locked(5));
	}

	[Fact]
	public void DoneShowsOnlyOnceAllSevenCategoriesAreOpened()
	{
		Load("DressUp");
		// Opens categories 2 to 6 after the category the scene starts with. Six categories are
		// then open, which is not yet enough for the done button.
		for (int category = 2; category <= 6; category++) Level.DownActions(category);
		Pick(0);
		Assert.False(Level.donebtn.activeSelf);
		Level.DownActions(7);
		Assert.False(Level.donebtn.activeSelf);
		// Opening category 7 does not show the done button by itself. The check runs on the next
		// item pick.
		Pick(0);
		Assert.True(Level.donebtn.activeSelf);
	}

	[Fact]
	public void LeftAndRightScrollTheItemsInStepsWithinBounds()
	{
		Load("DressUp");
		Level.Right();
		Host.Run(0.5f);
		// Right at the start position does nothing, so x stays at 0. The 0.5 s run lets any slide
		// finish.
		Assert.Equal(0, At("holder").transform.localPosition.x);
		for (int i = 0; i < 6; i++) Level.Left();
		Host.Run(0.5f);
		// Each step is 210 (from −840 back to −1050). Five steps reach −1050, so the sixth Left is
		// ignored at the bound.
		Assert.Equal(-1050, At("holder").transform.localPosition.x);
		Level.Right();
		Host.Run(0.5f);
		Assert.Equal(-840, At("holder").transform.localPosition.x);
	}

	[Theory]
	[InlineData(typeof(CrownClicks), typeof(connectedCrown))]
	[InlineData(typeof(DressClicks), typeof(connectedDress))]
	[InlineData(typeof(EaringClicks), typeof(connectedEaring))]
	[InlineData(typeof(HairClicks), typeof(connectedHair))]
	[InlineData(typeof(LipClicks), typeof(connectedLip))]
	[InlineData(typeof(eyeLashClick), typeof(connectedEyeLash))]
	[InlineData(typeof(neckLaceClick), typeof(connectedNecklace))]
	public void ItemNPutsTheSpriteOfSwatchNOnTheWornPiece(Type clicks, Type swatch)
	{
		// Builds the clicks component on a bare object. Fills every GameObject field with a fresh
		// worn piece, and the single GameObject[] field with eight swatches.
		var buttons = Game.Make("buttons", null, false, clicks).GetComponents<MonoBehaviour>()[0];
		var fields = clicks.GetFields();
		var worn = fields.Where(f => f.FieldType == typeof(GameObject)).Select(f => { var piece = Game.Make(f.Name, null, true); f.SetValue(buttons, piece); return piece; }).ToArray();
		var swatches = Enumerable.Range(0, 8).Select(i => Game.Make("swatch", null, false, swatch)).ToArray();
		// Stores sprite "swatch i" in the first public field that reflection returns on each
		// swatch component.
		foreach (var (go, i) in swatches.Select((go, i) => (go, i))) swatch.GetFields()[0].SetValue(go.GetComponents<MonoBehaviour>()[0], Game.Blank("swatch " + i));
		// Single throws unless the clicks type has exactly one GameObject[] field.
		fields.Single(f => f.FieldType == typeof(GameObject[])).SetValue(buttons, swatches);
		for (int n = 1; n <= 8; n++)
		{
			clicks.GetMethod("Item_" + n).Invoke(buttons, null);
			// Item_n is one-based and reads swatch n − 1. Item_1 should put "swatch 0" on every
			// worn piece.
			Assert.All(worn, piece => Assert.Equal("swatch " + (n - 1), Game.Worn(piece)));
		}
	}

	[Fact]
	public void ATabShowsItsOwnPanelPointsTheScrollRectAtItAndZoomsForFourToSeven()
	{
		var content = Game.Make("content", null, false, typeof(ScrollRect));
		// The three panels are children of the ScrollRect's object. Panel 2 has no tab, yet it is
		// expected hidden after both clicks.
		var panels = Enumerable.Range(0, 3).Select(i => Game.Make("panel " + i, content, false, typeof(RectTransform))).ToArray();
		var anim = Game.Make("model", null, false, typeof(Animator)).GetComponent<Animator>();
		MainCategory Tab(string name, GameObject panel)
		{
			var tab = Game.Make(name, null, false, typeof(MainCategory)).GetComponent<MainCategory>();
			tab.subCategory = panel;
			tab.anim = anim;
			return tab;
		}
		// The tab's object name is its category number. "5" should zoom in and "1" should zoom
		// out.
		MainCategory five = Tab("5", panels[1]), one = Tab("1", panels[0]);
		// One frame runs the components' start-up code before any click.
		Host.Frame();
		five.clickOnMainCategory();
		Assert.Equal(new[] { false, true, false }, panels.Select(p => p.activeSelf));
		Assert.Same(panels[1].transform, content.GetComponent<ScrollRect>().content);
		Assert.True(anim.GetBool("zoomIn"));
		one.clickOnMainCategory();
		Assert.Equal(new[] { true, false, false }, panels.Select(p => p.activeSelf));
		Assert.False(anim.GetBool("zoomIn"));
	}

	[Fact]
	public void ThePopUpPanelEasesTowardFiftyOrMinusFortyWhenMoved()
	{
		var popUp = Game.Make("pop-up", null, false, typeof(DressUp_UI_PopUp));
		Host.Frame();
		// The expected values fit easing 10% of the way to 50 each frame: 0 + 50 × 0.1 = 5, then 5
		// + 45 × 0.1 = 9.5.
		Assert.Equal(5, popUp.transform.position.x, 3);
		Host.Frame();
		Assert.Equal(9.5, popUp.transform.position.x, 3);
		popUp.GetComponent<DressUp_UI_PopUp>().move = true;
		Host.Run(4);
		// With move set, four seconds should bring x to −40, checked to one decimal place.
		Assert.Equal(-40, popUp.transform.position.x, 1);
	}
}
