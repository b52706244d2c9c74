// Painting, the small effects and the test report.
using System.Linq;
using PlayFab.UUnit;
using UnityEngine;
using Xunit;

/// <summary>
/// Builds most objects by hand with Game.Make instead of loading a scene, so each test checks a
/// single component.
/// </summary>
public class EffectTests : Play
{
	[Fact]
	public void PaintingPutsTheColourAtThePointerAndUpdateTextureKeepsThePicture()
	{
		Color blue = new Color(0, 0, 1, 1), green = new Color(0, 1, 0, 1);
		// A new Texture2D's pixels hold no green. Only the top-right pixel (3,3) is set to blue,
		// as a marker for later.
		var texture = new Texture2D(4, 4);
		texture.SetPixel(3, 3, blue);
		var paint = Game.Make("canvas", null, false, typeof(SpriteRenderer), typeof(PaintOwn)).GetComponent<PaintOwn>();
		// With the usual 100 pixels per unit and a centred pivot, the 4-pixel sprite spans 0.98 to
		// 1.02 on both axes around (1,1).
		paint.transform.position = new Vector3(1, 1, 0);
		paint.GetComponent<SpriteRenderer>().sprite = Sprite.Create(texture, new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
		paint.GetComponent<SpriteRenderer>().sprite.name = "canvas";
		paint.mColor = green;
		// Dragging without a press first must not paint anything.
		Host.Drag(paint.gameObject, new Vector3(1, 1, 0));
		Assert.DoesNotContain(green, texture.GetPixels());
		Host.Press(paint.gameObject);
		// Offset (−0.005, 0.015) × 100 + 2 gives pixel (1.5, 3.5), so pixel (1,3) turns green.
		// Rows are stored bottom up, so its index is 3 × 4 + 1 = 13.
		Host.Drag(paint.gameObject, new Vector3(0.995f, 1.015f, 0));
		Assert.Equal(green, texture.GetPixels()[3 * 4 + 1]);
		// UpdateTexture should give the renderer a new sprite on a new texture. It keeps the name,
		// the blue marker at 15 and the painted pixel at 13.
		paint.UpdateTexture();
		var sprite = paint.GetComponent<SpriteRenderer>().sprite;
		Assert.Equal("canvas", sprite.name);
		Assert.NotSame(texture, sprite.texture);
		Assert.Equal(blue, sprite.texture.GetPixels()[15]);
		Assert.Equal(green, sprite.texture.GetPixels()[13]);
	}

	[Fact]
	public void AnimtextPlaysItsFramesInALoop()
	{
		var text = Game.Make("text", null, true, typeof(animtext)).GetComponent<animtext>();
		text.frames = new[] { Game.Blank("a"), Game.Blank("b") };
		text._speed = 0.1f;
		// The first frame is run inside Log so that any exception text written to the console
		// fails the test.
		Assert.DoesNotContain("Exception", Log(Host.Frame));
		Assert.Equal("a", Game.Worn(text.gameObject));
		Host.Run(0.1f);
		Assert.Equal("b", Game.Worn(text.gameObject));
		Host.Run(0.1f);
		// The second frame is still expected at 0.2 s. The first frame comes back only after the
		// further second.
		Assert.Equal("b", Game.Worn(text.gameObject));
		Host.Run(1);
		Assert.Equal("a", Game.Worn(text.gameObject));
	}

	[Fact]
	public void ArrowPingPongTravelsToPointBAndBack()
	{
		var arrow = Game.Make("arrow", null, false, typeof(arrowPingPong));
		arrow.GetComponent<arrowPingPong>().pointB = new Vector3(0, 3, 0);
		// Starting from the origin, 1.2 s should reach pointB's y of 3, and another 1.2 s should
		// bring the arrow back near 0.
		Host.Run(1.2f);
		Assert.InRange(arrow.transform.position.y, 2.9f, 3);
		Host.Run(1.2f);
		Assert.InRange(arrow.transform.position.y, 0, 0.1f);
	}

	[Fact]
	public void ShakeButtonJittersAroundItsParentsOrigin()
	{
		var button = Game.Make("button", null, false, typeof(shakeButton));
		button.GetComponent<shakeButton>().amount = 10;
		button.transform.localPosition = new Vector3(5, 5, 2);
		Host.Frame();
		var p = button.transform.localPosition;
		// The object has no parent, so its local origin is the world origin. Staying within x² +
		// y² ≤ 0.04 means within 0.2 of it, despite the start at (5,5). z is left alone.
		Assert.InRange(p.x * p.x + p.y * p.y, 0, 0.04f);
		Assert.Equal(2, p.z);
	}

	[Fact]
	public void EnbleAnimatorSwitchesTheAnimatorOnAfterItsDelay()
	{
		var button = Game.Make("button", null, false, typeof(Animator), typeof(enbleAnimator));
		button.GetComponent<Animator>().enabled = false;
		button.GetComponent<enbleAnimator>().delay = 0.5f;
		Host.Frame();
		// The frame plus 0.48 s stays just under the 0.5 s delay. The next 0.02 s passes it.
		Host.Run(0.48f);
		Assert.False(button.GetComponent<Animator>().enabled);
		Host.Run(0.02f);
		Assert.True(button.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void ButtonShrinksWhilePressed()
	{
		var button = Game.Make("button", null, true, typeof(btnEffectScaleDown));
		button.GetComponent<btnEffectScaleDown>().amount = new Vector3(0.25f, 0.25f, 0);
		Host.Frame();
		Host.Press(button);
		// The scale while pressed is one minus amount. The z amount is 0, so z stays 1.
		Assert.Equal(new Vector3(0.75f, 0.75f, 1), button.transform.localScale);
		Host.Release(button);
		Assert.Equal(Vector3.one, button.transform.localScale);
	}

	[Fact]
	public void AdjustAsRatioPlacesByTheScreensRatio()
	{
		var tall = Game.Make("tall", null, false, typeof(adjustAsRatio));
		Host.Frame();
		Assert.Equal(22.91f, tall.transform.position.y);
		// The second object is made after the width change, so its own set-up reads the new screen
		// ratio and gets a different y.
		Screen.width = 800;
		var wide = Game.Make("wide", null, false, typeof(adjustAsRatio));
		Host.Frame();
		Assert.Equal(24.93f, wide.transform.position.y);
	}

	[Fact]
	public void HelpArrowStartsAtItsFirstSlot()
	{
		var help = Game.Make("help arrow", null, false, typeof(arrowHelp)).GetComponent<arrowHelp>();
		// Each slot's y equals its one-based position, so y 1 is the first slot.
		help.pos = new[] { 1, 2, 3, 4 }.Select(y => { var slot = Game.Make("slot"); slot.transform.position = new Vector3(0, y, 0); return slot.transform; }).ToArray();
		Host.Frame();
		// curPos is static and counts from 1 here.
		Assert.Equal(1, arrowHelp.curPos);
		Assert.Equal(1, help.transform.position.y);
	}

	[Fact]
	public void AClickedObjectIsMarkedVisited()
	{
		var visited = Game.Make("visited", null, true, typeof(allVisited));
		Host.Frame();
		Tap(visited);
		Assert.True(visited.GetComponent<allVisited>().isAllVisited);
	}

	[Fact]
	public void BlusherGivesBothCheeksTheSwatchColourAtHalfAlpha()
	{
		var swatch = Game.Make("swatch", null, true, typeof(blusher));
		// The swatch's own colour is what both cheeks should copy, with alpha halved to 0.5.
		swatch.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0.5f, 1);
		var blush = swatch.GetComponent<blusher>();
		blush.blusheL = Game.Make("left cheek", null, true);
		blush.blusheR = Game.Make("right cheek", null, true);
		Host.Frame();
		Tap(swatch);
		Assert.Equal(new Color(1, 0, 0.5f, 0.5f), blush.blusheL.GetComponent<SpriteRenderer>().color);
		Assert.Equal(new Color(1, 0, 0.5f, 0.5f), blush.blusheR.GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void TestReportCountsEachResultAndPassesOnlyWhenAllThatStartedPassedOrWereSkipped()
	{
		var report = new UUnitTestReport("suite");
		// A report with no tests started does not count as passed.
		Assert.False(report.AllTestsPassed());
		report.TestStarted();
		report.TestComplete("a", UUnitFinishState.PASSED, 1, null, null);
		report.TestStarted();
		report.TestComplete("b", UUnitFinishState.SKIPPED, 1, null, null);
		Assert.True(report.AllTestsPassed());
		report.TestStarted();
		// A started test with no result yet makes the report fail again.
		Assert.False(report.AllTestsPassed());
		report.TestComplete("c", UUnitFinishState.FAILED, 1, "broke", null);
		Assert.False(report.AllTestsPassed());
		var suite = report.InternalReport;
		// The order is tests, passed, skipped, failures, result count. Every completed test adds
		// one result, whatever its state.
		Assert.Equal(new[] { 3, 1, 1, 1, 3 }, new[] { suite.tests, suite.passed, suite.skipped, suite.failures, suite.testResults.Count });
		// The result's failure text is expected to be the state name, not the "broke" message
		// passed in.
		Assert.Equal("FAILED", suite.testResults[2].failureText);
	}
}
