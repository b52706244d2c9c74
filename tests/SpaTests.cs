// The soap step, the cleaning steps and the leg spa.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Face steps use the "MainGame new code" scene and leg steps use "spa new code". Other tests build
/// the tools by hand to isolate one component.
/// </summary>
public class SpaTests : Play
{
	/// <summary>
	/// Fetched again on each use from the "bubbles" object's children, in child order.
	/// </summary>
	static GameObject[] Bubbles { get { return Game.Children(At("bubbles")).ToArray(); } }

	/// <summary>
	/// A tool's first child is the tip that touches faces, bubbles and scrub.
	/// </summary>
	static GameObject TipOf(string tool) { return At(tool).transform.GetChild(0).gameObject; }

	static void Soap(int bubbles)
	{
		Load("MainGame new code");
		// Rubs the soap over the first n bubbles only.
		Game.Rub(At("soap"), At("soap"), Bubbles.Take(bubbles));
	}

	[Fact]
	public void SoapOverEnoughBubblesUnlocksTheNextToolAndTicksASecondLater()
	{
		// Three bubbles is enough. The mask appears, the towel becomes usable, meaning collider on
		// and full alpha, and the soap is switched off.
		Soap(3);
		Assert.Equal(3, bubbleSoapGrow.count);
		Assert.True(Shown(At("Mask")));
		Assert.True(Usable(At("towel")));
		Assert.False(At<Collider>("soap").enabled);
		// The tick and the arrow hand-over wait one second.
		Assert.False(At("tick0").activeSelf);
		Host.Run(1);
		Assert.True(At("tick0").activeSelf && At("arrow1").activeSelf);
		Assert.False(At("arrow0").activeSelf);
	}

	[Fact]
	public void TooFewBubblesUnlockNothing()
	{
		// With only two bubbles none of this happens, even after a second.
		Soap(2);
		Host.Run(1);
		Assert.False(Shown(At("Mask")));
		Assert.False(Usable(At("towel")));
		Assert.False(At("tick0").activeSelf);
	}

	[Fact]
	public void TouchedBubblesShowGrowAndFadeOffInTheFaceLevel()
	{
		Soap(1);
		var bubble = Bubbles[0];
		Assert.True(Shown(bubble));
		// A touched bubble appears small, between 0.01 and 0.1 scale.
		Assert.InRange(bubble.transform.localScale.x, 0.01f, 0.1f);
		Host.Run(1);
		Assert.Equal(Vector3.one, bubble.transform.localScale);
		// After a second it is full size at alpha 0.6. Untouched bubbles stay hidden.
		Assert.Equal(0.6, bubble.GetComponent<SpriteRenderer>().color.a, 3);
		Assert.False(Shown(Bubbles[1]));
	}

	[Fact]
	public void SoapOverTheScrubFadesTheMaskIn()
	{
		Load("MainGame new code");
		At<SpriteRenderer>("Mask").color = new Color(1, 1, 1, 0);
		for (int i = 0; i < 10; i++) Host.Stay(At("soap"), At("Facialscrub"));
		// Ten stays raise alpha from 0 to 0.5, that is 0.05 per stay.
		Assert.Equal(0.5, At<SpriteRenderer>("Mask").color.a, 3);
	}

	[Fact]
	public void TowelTakesTheBubblesAwayThenUnlocksAndTicksWhenLeftWithTheButtonUp()
	{
		Soap(3);
		Host.Run(1);
		var tip = TipOf("towel");
		// The tip touches the face first, and leaving it later is what completes the step.
		Host.Touch(tip, At("face"));
		Game.Rub(At("towel"), tip, Bubbles);
		Host.Run(1);
		// Each bubble wiped by the towel is shrunk to zero on x and y, keeping z at 1.
		Assert.All(Bubbles, b => Assert.Equal(new Vector3(0, 0, 1), b.transform.localScale));
		// Wiping alone does not unlock the shower. The tip must also leave the face.
		Assert.False(Usable(At("hand_shower")));
		Host.Part(tip, At("face"));
		Assert.True(Usable(At("hand_shower")));
		Host.Run(1);
		Assert.True(At("tick1").activeSelf && At("arrow2").activeSelf);
		Assert.False(At("arrow1").activeSelf);
		Assert.False(At<Collider>("towel").enabled);
	}

	[Fact]
	public void TheTowelCountsABubbleOnceAndWaitsForTheButtonToBeUp()
	{
		Soap(3);
		Host.Run(1);
		var tip = TipOf("towel");
		Host.Press(At("towel"));
		// Bubble 0 touched twice counts once, so these touches count two bubbles.
		foreach (var bubble in new[] { Bubbles[0], Bubbles[0], Bubbles[1] }) Host.Touch(tip, bubble);
		Host.Release(At("towel"));
		Host.Part(tip, At("face"));
		// Two bubbles are not enough, so leaving the face unlocks nothing yet.
		Assert.False(Usable(At("hand_shower")));
		Host.Press(At("towel"));
		Host.Touch(tip, Bubbles[2]);
		Host.Part(tip, At("face"));
		// The third bubble is counted, but leaving the face while the towel is still pressed does
		// not finish the step.
		Assert.False(Usable(At("hand_shower")));
		Host.Release(At("towel"));
		Host.Part(tip, At("face"));
		// After release, leaving the face finishes the step.
		Assert.True(Usable(At("hand_shower")));
	}

	[Fact]
	public void HandShowerShowsWaterWhileHeldKeepsLowAndWashesTheScrubOff()
	{
		Load("MainGame new code");
		At<Collider>("hand_shower").enabled = true;
		GameObject shower = At("hand_shower"), tip = TipOf("hand_shower"), scrub = At("Facialscrub");
		Host.Press(shower);
		// Water shows as soon as the shower is pressed.
		Assert.True(Shown(At("water1")) && Shown(At("water3")));
		Host.Drag(shower, new Vector3(1, 2, 0));
		// The drag asks for y 2, but the shower is held at −1.5.
		Assert.Equal(-1.5f, shower.transform.position.y);
		Host.Touch(tip, scrub);
		Host.Stay(tip, scrub);
		// One touch and one stay take the scrub's alpha from 1 to 0.985.
		Assert.Equal(0.985, scrub.GetComponent<SpriteRenderer>().color.a, 3);
		Host.Release(shower);
		Assert.False(Shown(At("water1")));
		Host.Part(tip, scrub);
		Host.Run(1);
		// A partial wash does not tick the step.
		Assert.False(At("tick3").activeSelf);
		Host.Press(shower);
		Host.Touch(tip, scrub);
		// At 0.015 per stay, about 67 stays clear the scrub. The loop stops at zero alpha or at
		// 250 stays.
		for (int i = 0; i < 250 && scrub.GetComponent<SpriteRenderer>().color.a > 0; i++) Host.Stay(tip, scrub);
		Host.Release(shower);
		Host.Part(tip, scrub);
		Host.Run(1);
		Assert.True(At("tick3").activeSelf && At("Done").activeSelf);
		Assert.False(At("arrow2").activeSelf);
	}

	[Fact]
	public void ToolsFollowThePointerGoHomeAndTheShaverTilts()
	{
		Load("MainGame new code");
		var towel = At("towel");
		At<Collider>("towel").enabled = true;
		Host.Press(towel);
		Host.Drag(towel, new Vector3(2, 3, 0));
		Assert.Equal(2, towel.transform.position.x, 3);
		// The towel follows the pointer to x 2 and hides its arrow while it is held.
		Assert.False(At("arrow1").activeSelf);
		Host.Release(towel);
		Host.Run(2);
		// After release it goes back to its start at x 0 within two seconds.
		Assert.Equal(0, towel.transform.position.x, 2);
		// Made under the name ShavingTool. The tilt is expected to be 45° while held and 90° after
		// release.
		var shaver = Game.Make("ShavingTool", null, true, typeof(toolDragSoapRemover));
		shaver.GetComponent<toolDragSoapRemover>().cur_handArrow = Game.Make("arrow");
		Host.Press(shaver);
		Host.Run(2);
		Assert.Equal(45, shaver.transform.eulerAngles.z, 1);
		Host.Release(shaver);
		Host.Run(2);
		Assert.Equal(90, shaver.transform.eulerAngles.z, 1);
	}

	[Fact]
	public void BubbleCleanerFollowsThePointerAndGoesHomeAtFivePimples()
	{
		var cleaner = Game.Make("cleaner", null, true, typeof(bubbleCleaner));
		var shower = Game.Make("hand_shower", null, true, typeof(bubbleCleaner));
		var water = Game.Make("water", null, true, typeof(Animator)).GetComponent<Animator>();
		shower.GetComponent<bubbleCleaner>().anim = water;
		Host.Frame();
		Host.Press(cleaner);
		Host.Drag(cleaner, new Vector3(2, 3, 0));
		Assert.Equal(2, cleaner.transform.position.x, 3);
		// Five pimples are expected to send the cleaner home even while it is still pressed.
		Tip.pimpleCount = 5;
		Host.Run(2);
		Assert.Equal(0, cleaner.transform.position.x, 2);
		Host.Press(shower);
		Host.Drag(shower, new Vector3(2, 3, 0));
		// The object named hand_shower does not move when dragged. Pressing it turns its water
		// animator and sprite on, and releasing turns them off.
		Assert.Equal(0, shower.transform.position.x);
		Assert.True(water.enabled && Shown(water.gameObject));
		Host.Release(shower);
		Assert.False(water.enabled || Shown(water.gameObject));
	}

	[Fact]
	public void SpaTowelHidesTheDustGivesTheFairLegAndTicksItsOwnSlot()
	{
		Load("spa new code");
		// Five hand-made tick slots, all hidden, so it shows which one the towel turns on.
		var ticks = Enumerable.Range(0, 5).Select(i => Game.Make("spa tick " + i)).ToArray();
		foreach (var tick in ticks) tick.SetActive(false);
		var nextTool = Game.Make("next tool", null, true);
		nextTool.GetComponent<Collider>().enabled = false;
		var towel = Game.Make("towel", null, true, typeof(toolDragSoapRemover));
		var tip = Game.Make("tip", towel, true, typeof(tip_new)).GetComponent<tip_new>();
		tip.thingToRemove = "bubble";
		// One bubble completes the towel's step.
		tip.howManyBubbleForComplete = 1;
		tip.nextTool = nextTool;
		tip.TickMarks = ticks;
		tip.helpArrow = Game.Make("next arrow");
		tip.CurhelpArrow = Game.Make("towel arrow");
		tip.Dust_if_Towel = Game.Children(At("leg")).ToArray();
		tip.LegSpriteRenderer = Game.Make("leg sprite", null, true);
		tip.fairLegSprite_AfterCleaningToTowel = Game.Blank("fair leg");
		Host.Frame();
		// The bubble is the first dust's first child, switched on so the tip can touch it.
		var bubble = tip.Dust_if_Towel[0].transform.GetChild(0).gameObject;
		bubble.SetActive(true);
		Host.Touch(tip.gameObject, bubble);
		// Touching one bubble hides every dust's sprite and collider and gives the leg the fair
		// sprite.
		Assert.All(tip.Dust_if_Towel, d => Assert.False(Shown(d) || d.GetComponent<Collider>().enabled));
		Assert.Equal("fair leg", At<SpriteRenderer>("leg sprite").sprite.name);
		// Leaving the leg sprite unlocks the next tool.
		Host.Part(tip.gameObject, At("leg sprite"));
		Assert.True(nextTool.GetComponent<Collider>().enabled);
		Host.Run(1);
		// The towel ticks slot 1, not slot 0, and switches its own collider off.
		Assert.True(ticks[1].activeSelf);
		Assert.False(ticks[0].activeSelf);
		Assert.False(towel.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void LegSoapBringsOutTheBubblesAndIsDoneAtTwelve()
	{
		Load("spa new code");
		var soap = At("soap");
		var dust = Game.Children(At("leg")).ToArray();
		Host.Press(soap);
		Host.Touch(soap, dust[0]);
		// Touching a dust switches on all its bubbles. The first dust adds 4 to the count.
		Assert.All(Game.Children(dust[0]), b => Assert.True(b.activeSelf));
		Assert.Equal(4, bubbleSoapGrow.count);
		Host.Drag(soap, new Vector3(3, 3, 0));
		Assert.Equal(3, soap.transform.position.x, 3);
		Host.Touch(soap, dust[1]);
		Host.Touch(soap, dust[2]);
		// Three dusts at four bubbles each give 12.
		Assert.Equal(12, bubbleSoapGrow.count);
		Host.Drag(soap, new Vector3(-3, 3, 0));
		Host.Run(2);
		// The soap is never released here, so the return to x 0 is expected from the count
		// reaching twelve.
		Assert.Equal(0, soap.transform.position.x, 2);
	}

	[Fact]
	public void TheMaskToolRevealsOnlyMaskSprites()
	{
		var mask = Game.Make("mask", null, true, typeof(LegSoap));
		var target = Game.Make("Mask", null, true);
		target.GetComponent<SpriteRenderer>().enabled = false;
		var dust = Game.Make("dust", null, true);
		var bubble = Game.Make("bubble", dust);
		bubble.SetActive(false);
		Host.Frame();
		Host.Touch(mask, dust);
		// The mask tool leaves a dust's bubble off.
		Assert.False(bubble.activeSelf);
		Host.Touch(mask, target);
		// It only reveals the sprite of the object named "Mask".
		Assert.True(Shown(target));
	}

	[Fact]
	public void TipShrinksOrFadesItsTargetCountsPimplesAndClearsBubbles()
	{
		var eraser = Game.Make("eraser", null, true, typeof(Tip)).GetComponent<Tip>();
		eraser.thingToRemove = "pimple";
		eraser.style = Tip.disappearingStyle.size;
		var pimple = Game.Make("pimple", null, true);
		var dot = Game.Make("dot", pimple);
		Host.Frame();
		// In size style, touching a pimple shrinks it and its child dot to zero on x and y over a
		// second. It also adds one pimple.
		Host.Touch(eraser.gameObject, pimple);
		Host.Run(1);
		Assert.Equal(new Vector3(0, 0, 1), pimple.transform.localScale);
		Assert.Equal(new Vector3(0, 0, 1), dot.transform.localScale);
		Assert.Equal(1, Tip.pimpleCount);
		eraser.style = Tip.disappearingStyle.alpa;
		eraser.thingToRemove = "bubble";
		eraser.FairLeg = Game.Make("leg", null, true);
		eraser.FairLegSprite = Game.Blank("fair leg");
		var patch = Game.Make("patch", null, true);
		var bubble = Game.Make("bubble", patch, true);
		Host.Touch(eraser.gameObject, bubble);
		// In alpha style, a bubble fades to 0 within 0.2 s. This hides its parent patch and gives
		// FairLeg the fair sprite.
		Host.Run(0.2f);
		Assert.Equal(0, bubble.GetComponent<SpriteRenderer>().color.a);
		Assert.False(Shown(patch));
		Assert.Equal("fair leg", eraser.FairLeg.GetComponent<SpriteRenderer>().sprite.name);
		// A bubble is not a pimple, so the count stays at 1.
		Assert.Equal(1, Tip.pimpleCount);
	}

	[Fact]
	public void WaxBoxThenBothBandsPullTheHairThenTheTickAndDonePopIn()
	{
		Load("spa new code");
		Tap(At("waxBox"));
		// The wax box puts both bands into their applied state and hides the arrow.
		Assert.True(At<Animator>("band1").GetBool("isApply") && At<Animator>("band2").GetBool("isApply"));
		Assert.False(At("arrow").activeSelf);
		Tap(At("band1"));
		// Pulling band 1 clears its applied flag and hides hair 1.
		Assert.False(At<Animator>("band1").GetBool("isApply"));
		Assert.False(Shown(At("hair1")));
		Host.Run(2);
		// The tick waits for both bands.
		Assert.False(At("tick").activeSelf);
		Tap(At("band2"));
		Assert.True(At("tick").activeSelf);
		Assert.False(Shown(At("hair2")));
		Host.Run(1.46f);
		Assert.False(At("Done").activeSelf);
		Host.Run(0.02f);
		// Done appears between 1.46 s and 1.48 s after the second band, starting at scale 0.
		Assert.True(At("Done").activeSelf);
		Assert.Equal(0, At("Done").transform.localScale.x);
		Host.Run(1.1f);
		// It reaches full size within 1.1 s.
		Assert.Equal(Vector3.one, At("Done").transform.localScale);
	}
}
