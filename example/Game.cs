// The start: the host's part, which the Unity engine does for the game. The engine and the scene
// files are not here, so this builds in code each scene that the game's scripts load, with only the
// objects, names, components and fields that those scripts touch (blank sprites and clips stand in
// for the missing art), registers them in build order, then plays the three levels as a player
// would and prints what the game's own scripts did.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// At is a single registry by name, and many names repeat (bubble, soap, tick, Done, lock). A
/// lookup returns the most recently made object of that name, so the order of Make calls decides
/// what At["bubble"] or At["soap"] means at any point.
/// </summary>
public static class Game
{
	/// <summary>The objects made so far, by name; a later object of the same name takes the name.</summary>
	public static readonly Dictionary<string, GameObject> At = new Dictionary<string, GameObject>();

	/// <summary>Makes an object under parent; art gives it a blank sprite of its name and a collider.</summary>
	public static GameObject Make(string name, GameObject parent = null, bool art = false, params System.Type[] components)
	{
		// The GameObject constructor attaches every listed component type at creation, before the
		// optional art components are added.
		var go = new GameObject(name, components);
		// Passing false keeps the child's local transform, so a child of a moved parent follows it
		// rather than keeping its world position.
		if (parent != null) go.transform.SetParent(parent.transform, false);
		if (art)
		{
			// The sprite carries the object's name, which Worn reads back to tell which art an
			// object shows.
			go.AddComponent<SpriteRenderer>().sprite = Blank(name);
			// Host.Press, Drag, Release, Touch, Stay and Part deliver their messages only to
			// active objects with an enabled Collider, so an object made without art never
			// receives pointer or trigger messages.
			go.AddComponent<Collider>();
		}
		// Overwrites any earlier entry of the same name and returns the new object.
		return At[name] = go;
	}

	public static Sprite Blank(string name)
	{
		// A 1×1 texture. Sprite.Create turns the 0.5 fractional pivot into pixels, so the pivot is
		// 0.5 × 1 = 0.5 on each axis.
		var sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
		sprite.name = name;
		return sprite;
	}

	/// <summary>
	/// Gives eight sprites named "name 0" to "name 7", one per dress-up item slot in allobjs.
	/// </summary>
	static Sprite[] Blanks(string name) { return Enumerable.Range(0, 8).Select(i => Blank(name + " " + i)).ToArray(); }

	/// <summary>Registers the scenes the code loads, in build order.</summary>
	public static void Scenes()
	{
		// Registration order is the build index that Application.LoadLevel(int) resolves: 0 is
		// Menu, 1 LevelSelection, 2 MainGame new code, 3 spa new code and 4 DressUp.
		Host.AddScene("Menu", () => Make("btnPlay", null, true, typeof(btnPlay)));
		Host.AddScene("LevelSelection", SelectionScene);
		Host.AddScene("MainGame new code", FaceScene);
		Host.AddScene("spa new code", LegScene);
		Host.AddScene("DressUp", DressUpScene);
	}

	/// <summary>The camera, the SDK object and the music, made once and kept through scene loads.</summary>
	public static void Persistent()
	{
		// Host.Press and Drag convert world positions through Camera.main, so the camera must
		// exist before any tap. At z -10, screen z comes out as the object's z plus 10.
		var camera = Make("Main Camera", null, false, typeof(Camera));
		camera.transform.position = new Vector3(0, 0, -10);
		// GirlGameConfigs answers by SendMessage on its own object, so CallBAcksVideoInapps must
		// sit on the same object to receive the callbacks.
		var sdk = Make("SDK", null, false, typeof(GirlGameConfigs), typeof(CallBAcksVideoInapps));
		sdk.GetComponent<GirlGameConfigs>().skus = new[] { "noads", "unlockall", "coins1", "coins2" };
		var sound = Make("Sound", null, false, typeof(AudioSource), typeof(SoundManager), typeof(LoopSoundManager));
		sound.GetComponent<SoundManager>().Clips = new[] { AudioClip.Create("level selection music", 1, 1, 44100, false), AudioClip.Create("level music", 1, 1, 44100, false) };
		// These survive scene loads, so they are made once before the first LoadLevel rather than
		// inside any scene builder.
		foreach (var go in new[] { camera, sdk, sound }) Object.DontDestroyOnLoad(go);
	}

	public static void SelectionScene()
	{
		var selection = Make("LevelSelection").AddComponent<LevelSelection>();
		selection.holder = Make("holder");
		// Order is Dressing, Leg, Face. Each button's first child is its "lock", and Levels treats
		// a level as open when that child is inactive.
		selection.levelimg = new[] { "Dressing", "Leg", "Face" }.Select(name => Make(name, selection.holder)).ToArray();
		foreach (var level in selection.levelimg) Make("lock", level);
		selection.texts = new[] { Make("caption 1"), Make("caption 2"), Make("caption 3") };
		// Only the first caption starts visible.
		selection.texts[1].SetActive(false);
		selection.texts[2].SetActive(false);
		selection.downstrip = Make("downstrip");
		selection.leftbtn = Make("Left");
		selection.rightbtn = Make("Right");
		var animation = selection.gameObject.AddComponent<LevelSelectionAnimation>();
		animation.btnHome = Make("btnHome");
		animation.btnSetting = Make("btnSetting");
		animation.btnStore = Make("btnStore");
		animation.btnLeft = selection.leftbtn;
		animation.btnRight = selection.rightbtn;
		animation.downBoard = selection.downstrip;
		animation.frame = selection.levelimg;
	}

	/// <summary>Level 1: the soap brings out the bubbles, the towel takes them away, the hand shower
	/// washes off the scrub; then the Done button shows.</summary>
	public static void FaceScene()
	{
		// Five ticks and three hint arrows. Only arrows[0] stays active, as the first hint, while
		// the rest start hidden.
		var ticks = Enumerable.Range(0, 5).Select(i => Make("tick" + i)).ToArray();
		var arrows = Enumerable.Range(0, 3).Select(i => Make("arrow" + i)).ToArray();
		var done = Make("Done", null, true);
		foreach (var go in ticks.Concat(arrows.Skip(1)).Append(done)) go.SetActive(false);
		Make("face", null, true);
		Make("Facialscrub", null, true).transform.position = new Vector3(0, -2, 0);
		var bubbles = Make("bubbles");
		for (int i = 0; i < 3; i++)
		{
			// All three bubbles share one name, so At["bubble"] ends up as the third, at x = 1.
			var bubble = Make("bubble", bubbles, true, typeof(bubbleSoapGrow));
			bubble.transform.position = new Vector3(i - 1, 1, 0);
			// The growth script and renderer start off, so nothing shows until the soap reaches
			// the bubble.
			bubble.GetComponent<bubbleSoapGrow>().enabled = false;
			bubble.GetComponent<SpriteRenderer>().enabled = false;
		}
		var soap = Make("soap", null, true, typeof(toolDragSoapApplier)).GetComponent<toolDragSoapApplier>();
		// Matches the three bubbles made above.
		soap.howManyBubbleForComplete = 3;
		soap.TickMark = ticks[0];
		soap.helpArrow = arrows[0];
		soap.NexthelpArrow = arrows[1];
		soap.Mask = Make("Mask", null, true);
		soap.Mask.GetComponent<SpriteRenderer>().enabled = false;

		// A cleaning tool, locked and faded until the step before it is done, with its tip under it.
		GameObject Tool(string name, string thingToRemove, int howMany, GameObject nextTool, GameObject currentArrow, GameObject nextArrow)
		{
			var tool = Make(name, null, true, typeof(toolDragSoapRemover));
			tool.GetComponent<toolDragSoapRemover>().cur_handArrow = currentArrow;
			// With the collider off, the Host calls deliver nothing to the tool, and the half
			// alpha shows it as unavailable.
			tool.GetComponent<Collider>().enabled = false;
			tool.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
			// The tip is the tool's child 0, which Main reaches through GetChild(0).
			var tip = Make("tip", tool, true, typeof(tip_new)).GetComponent<tip_new>();
			tip.thingToRemove = thingToRemove;
			tip.howManyBubbleForComplete = howMany;
			tip.nextTool = nextTool;
			tip.TickMarks = ticks;
			tip.CurhelpArrow = currentArrow;
			tip.helpArrow = nextArrow;
			return tool;
		}
		// The shower is built before the towel because the towel's tip needs it as nextTool. The
		// chain runs soap, then towel, then hand_shower, then Done, and Done also serves as the
		// shower's next hint.
		var shower = Tool("hand_shower", "Facialscrub", 1, done, arrows[2], done).GetComponent<toolDragSoapRemover>();
		shower.water1 = Make("water1", shower.gameObject, true);
		shower.water2 = Make("water2", shower.gameObject, true);
		shower.water3 = Make("water3", shower.gameObject, true);
		foreach (var water in new[] { shower.water1, shower.water2, shower.water3 }) water.GetComponent<SpriteRenderer>().enabled = false;
		soap.nextTool = Tool("towel", "bubble", 3, shower.gameObject, arrows[1], arrows[2]);
		WellDone();
	}

	/// <summary>Level 2: the soap on the dust, then the wax box and both bands; then Done shows.</summary>
	public static void LegScene()
	{
		Make("soap", null, true, typeof(LegSoap));
		var leg = Make("leg");
		for (int i = 0; i < 3; i++)
		{
			var dust = Make("dust", leg, true);
			dust.transform.position = new Vector3(i - 1, -2, 0);
			// Four hidden bubbles under each dust. Main checks the last one, child 3 of dust 2.
			for (int j = 0; j < 4; j++) Make("bubble", dust, true, typeof(bubbleSoapGrow)).SetActive(false);
		}
		var tick = Make("tick");
		var done = Make("Done");
		foreach (var go in new[] { tick, done }) go.SetActive(false);
		var arrow = Make("arrow");
		// Each small wax hair is made as a child of its hair object. The inner Make runs first, so
		// the hair exists as the parent.
		var hairs = new[] { Make("smallWaxHair1", Make("hair1", null, true)), Make("smallWaxHair2", Make("hair2", null, true)) };
		var bands = new[] { Make("band1", null, true, typeof(Animator)), Make("band2", null, true, typeof(Animator)) };
		// Prepend puts waxBox first. All three objects get identical wiring, sharing both band
		// Animators, the hairs, the tick, Done and the arrow.
		foreach (var go in bands.Prepend(Make("waxBox", null, true)))
		{
			var wax = go.AddComponent<waxHairRemover>();
			wax.WaxAnimator = bands[0].GetComponent<Animator>();
			wax.WaxAnimator2 = bands[1].GetComponent<Animator>();
			wax.smallWaxHair = hairs[0];
			wax.smallWaxHair2 = hairs[1];
			wax.tickMark = tick;
			wax.DoneBtn = done;
			wax.arrowHelp = arrow;
		}
		WellDone();
	}

	/// <summary>Level 3: seven categories of eight items for the model; items 6 to 8 start locked.</summary>
	public static void DressUpScene()
	{
		var level = Make("model", null, false, typeof(Animator), typeof(DressupLevel)).GetComponent<DressupLevel>();
		level.donebtn = Make("Done");
		level.donebtn.SetActive(false);
		level.tt = Make("tt");
		level.tt1 = Make("tt1");
		level.tt1.SetActive(false);
		level.holder = Make("holder");
		// Index order matches categories 1 to 7. Earrings, at index 3, get two ear children, and
		// Main reads child 0 (left ear) for category 4.
		level.mainobjs = new[] { "dress", "hair", "crown", "earrings", "lips", "eyelash", "necklace" }.Select(name => Make(name, level.gameObject, true)).ToArray();
		Make("left ear", level.mainobjs[3], true);
		Make("right ear", level.mainobjs[3], true);
		// Eight item buttons, each with an Image and a "lock" child at index 0.
		level.allobjs = Enumerable.Range(0, 8).Select(i => Make("item" + i, level.holder, false, typeof(Image))).ToArray();
		foreach (var item in level.allobjs) Make("lock", item);
		// Button sprites are named "category button i" and model sprites "category i", so the
		// printed names show which array a sprite came from.
		level.dress = Blanks("dress button");
		level.hair = Blanks("hair button");
		level.crown = Blanks("crown button");
		level.earrings = Blanks("earrings button");
		level.lips = Blanks("lips button");
		level.eyelash = Blanks("eyelash button");
		level.necklace = Blanks("necklace button");
		level.mdress = Blanks("dress");
		level.mhair = Blanks("hair");
		level.mcrown = Blanks("crown");
		level.mearrings = Blanks("earrings");
		level.mlips = Blanks("lips");
		level.meyelash = Blanks("eyelash");
		level.mnecklace = Blanks("necklace");
		WellDone();
	}

	/// <summary>The well-done panel, hidden until the level's Done button is tapped.</summary>
	static void WellDone()
	{
		var panel = Make("WellDone");
		var next = panel.AddComponent<Next>();
		next.bg = Make("bg", panel, true);
		next.Weldone_Board = Make("Weldone_Board", panel);
		next.framePic = Make("framePic", panel);
		next.homebtn = Make("homebtn", panel);
		next.Replay = Make("Replay", panel);
		next.NextBtn = Make("NextBtn", panel);
		next.ShareBtn = Make("ShareBtn", panel);
		// The panel starts hidden. Finish activates it directly rather than tapping Done.
		panel.SetActive(false);
	}

	/// <summary>
	/// Each line is prefixed with the loaded scene name, so the output shows which scene was
	/// active.
	/// </summary>
	static void Say(string line) { System.Console.WriteLine("[" + Application.loadedLevelName + "] " + line); }

	public static string Worn(GameObject go) { return go.GetComponent<SpriteRenderer>().sprite.name; }

	static string Levels()
	{
		return "open levels: " + string.Join(" ", At["LevelSelection"].GetComponent<LevelSelection>().levelimg.Where(l => !l.transform.GetChild(0).gameObject.activeSelf).Select(l => l.name));
	}

	/// <summary>Taps a level's button in the level selection.</summary>
	static void Open(string level)
	{
		// The level button is selected first, so currentSelectedGameObject names it when the
		// handler runs.
		EventSystem.current.SetSelectedGameObject(At[level]);
		At["LevelSelection"].GetComponent<LevelSelection>().LevelActions(level);
		// Run(2) steps 0.02 s frames while t < 1.99, about 100 frames, giving the scene load time
		// to take effect.
		Host.Run(2);
		Say("opened from level button " + level);
	}

	/// <summary>Drags a tool's tip over each of the objects, then lets go.</summary>
	public static void Rub(GameObject tool, GameObject tip, IEnumerable<GameObject> things)
	{
		// Every Host call here also advances one frame. The press sets the pointer on the tool and
		// holds the button, each drag moves the pointer over a target, and the touch sends
		// OnTriggerEnter both ways.
		Host.Press(tool);
		foreach (var thing in things)
		{
			Host.Drag(tool, thing.transform.position);
			Host.Touch(tip, thing);
		}
		Host.Release(tool);
	}

	public static IEnumerable<GameObject> Children(GameObject go) { return Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject); }

	/// <summary>The level's Done button shows the well-done panel; its Next goes back to the level selection.</summary>
	static void Finish()
	{
		At["WellDone"].SetActive(true);
		Host.Run(2);
		// The unlock count is read after the panel has run for two seconds.
		Say("well done panel: LevelUnlocked " + PlayerPrefs.GetInt("LevelUnlocked"));
		At["WellDone"].GetComponent<Next>().clicked_Next();
		Host.Run(2);
		Say(Levels());
	}

	public static int Main()
	{
		// Error is the lowest LogType value, so only errors and exceptions are printed, and the
		// Debug.Log lines from the SDK, billing and advert classes stay silent.
		Debug.unityLogger.filterLogType = LogType.Error;
		// Scenes must be registered before LoadLevel, which resolves a name against this list.
		Scenes();
		Persistent();
		Application.LoadLevel("Menu");
		// A load takes effect at the end of a frame, so one frame must run before btnPlay exists
		// in At.
		Host.Frame();
		Host.Press(At["btnPlay"]);
		Host.Release(At["btnPlay"]);
		Host.Run(2);
		Say("tapped play; music " + LoopSoundManager.Instance.GetComponent<AudioSource>().clip.name + "; " + Levels());

		Open("Dressing");
		// The soap is both the dragged tool and its own trigger object.
		Rub(At["soap"], At["soap"], Children(At["bubbles"]));
		Host.Run(1.2f);
		Say("soap over the bubbles: count " + bubbleSoapGrow.count + ", mask shown " + At["Mask"].GetComponent<SpriteRenderer>().enabled
			+ ", towel usable " + At["towel"].GetComponent<Collider>().enabled + ", tick " + At["tick0"].activeSelf);
		var face = At["face"];
		var tip = At["towel"].transform.GetChild(0).gameObject;
		// The towel's tip enters the face before rubbing and leaves it afterwards, bracketing the
		// rub.
		Host.Touch(tip, face);
		Rub(At["towel"], tip, Children(At["bubbles"]));
		Host.Part(tip, face);
		Host.Run(1.2f);
		Say("towel took the bubbles away: bubble scale " + At["bubble"].transform.localScale + ", hand shower usable "
			+ At["hand_shower"].GetComponent<Collider>().enabled + ", tick " + At["tick1"].activeSelf);
		var scrub = At["Facialscrub"];
		tip = At["hand_shower"].transform.GetChild(0).gameObject;
		Host.Press(At["hand_shower"]);
		Host.Touch(tip, scrub);
		// Each Stay runs one frame. The loop stops once the scrub's alpha reaches 0, or after 250
		// frames if it never does.
		for (int i = 0; i < 250 && scrub.GetComponent<SpriteRenderer>().color.a > 0; i++) Host.Stay(tip, scrub);
		Host.Release(At["hand_shower"]);
		Host.Part(tip, scrub);
		Host.Run(1.2f);
		Say("hand shower washed the scrub off: tick " + At["tick3"].activeSelf + ", Done shown " + At["Done"].activeSelf);
		Finish();

		Open("Leg");
		Rub(At["soap"], At["soap"], Children(At["leg"]));
		Host.Run(1);
		Say("soap on the dust: bubbles out " + At["leg"].transform.GetChild(2).GetChild(3).gameObject.activeSelf + ", count " + bubbleSoapGrow.count
			+ ", soap done and going home, at " + At["soap"].transform.position);
		// Taps go in the order waxBox, band1, band2. Each is a press and release on its collider.
		foreach (var name in new[] { "waxBox", "band1", "band2" })
		{
			Host.Press(At[name]);
			Host.Release(At[name]);
		}
		Host.Run(2);
		Say("wax box and both bands tapped: hair pulled " + !At["hair1"].GetComponent<SpriteRenderer>().enabled + ", tick " + At["tick"].activeSelf
			+ ", Done shown " + At["Done"].activeSelf);
		Finish();

		Open("Face");
		var dressUp = DressupLevel.instance;
		for (int category = 1; category <= 7; category++)
		{
			// Category numbers run from 1 while mainobjs indexes from 0, hence category - 1 below.
			dressUp.DownActions(category);
			EventSystem.current.SetSelectedGameObject(dressUp.allobjs[0]);
			dressUp.SideActions(0);
			var worn = category == 4 ? dressUp.mainobjs[3].transform.GetChild(0).gameObject : dressUp.mainobjs[category - 1];
			Say("category " + category + ": buttons show " + dressUp.allobjs[0].GetComponent<Image>().sprite.name + ", model wears " + Worn(worn)
				+ ", zoomed " + dressUp.anim.GetBool("zoomIn"));
		}
		var locked = dressUp.allobjs[6];
		EventSystem.current.SetSelectedGameObject(locked);
		// SideActions is called twice on the same item. The lock state printed between the calls
		// shows what the first call did.
		dressUp.SideActions(6);
		Say("item 7 was locked; its video played: locked " + locked.transform.GetChild(0).gameObject.activeSelf);
		dressUp.SideActions(6);
		Say("item 7 worn: " + Worn(dressUp.mainobjs[6]) + ", Done shown " + dressUp.donebtn.activeSelf);
		Finish();
		// The exit code is 0 only when the lock child of all three level buttons is inactive, and
		// 1 otherwise.
		return At["LevelSelection"].GetComponent<LevelSelection>().levelimg.All(l => !l.transform.GetChild(0).gameObject.activeSelf) ? 0 : 1;
	}
}
