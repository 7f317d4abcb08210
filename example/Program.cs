// The start: does the engine's part on the stand-ins. It builds the scene in code, wiring the
// public fields as the engine's inspector would, then takes a player's input as commands on
// standard input and runs one frame of 1/30 s after each. See README.md for the commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One frame's length in seconds; every command but wait advances exactly one such frame, and
	/// wait turns its seconds into a count of these frames.
	/// </summary>
	public const float Frame = 1f / 30f;

	/// <summary>
	/// Each command word is mapped to how many words its line needs, the command included: touch
	/// needs two names after it, so 3. Extra words are not rejected; send passes a fourth word on
	/// as its value and ignores any beyond it.
	/// </summary>
	static readonly Dictionary<string, int> Words = new Dictionary<string, int>
	{
		{ "click", 2 }, { "send", 3 }, { "touch", 3 }, { "enable", 2 }, { "disable", 2 }, { "load", 2 }, { "wait", 2 }, { "show", 2 }
	};

	static void Main()
	{
		// The first step runs Start on each enabled behaviour of an object active in the
		// hierarchy, so those Starts have run before the first command is read.
		BuildScene();
		Engine.Step(Frame);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			try { Run(line); }
			catch (Exception e) { Console.WriteLine("Error: " + e.Message); }
		}
		// As the engine does on quit.
		PlayerPrefs.Save();
	}

	/// <summary>Runs one command, then one frame (wait runs frames for its seconds).</summary>
	public static void Run(string line)
	{
		// Runs of spaces count as one separator, so a blank or all-space line gives no words and
		// returns without running a frame.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		int count;
		if (!Words.TryGetValue(w[0], out count)) { Console.WriteLine("Unknown command: " + w[0]); return; }
		if (w.Length < count) { Console.WriteLine(w[0] + " needs " + (count - 1) + " word(s) after it"); return; }
		float number;
		if (w[0] == "wait" || w[0] == "load")
		{
			// Both wait and load read their number in the invariant culture, so 0.5 parses the
			// same whatever the machine's locale.
			if (!float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number)) { Console.WriteLine("Not a number: " + w[1]); return; }
			// The cast truncates toward zero: load 2.7 sends OnLevelWasLoaded with 2, and load
			// then runs a single frame.
			if (w[0] == "load") Engine.LevelLoaded((int)number);
			// For wait the count is the seconds divided by Frame, rounded: wait 0.5 gives 15
			// frames, wait 0.01 rounds 0.3 down to 0 and runs none, and a negative number runs
			// none.
			for (int i = 0; i < (w[0] == "wait" ? Math.Round(number / Frame) : 1); i++) Engine.Step(Frame);
			return;
		}
		GameObject go = Find(w[1]);
		// Only touch uses a second name; for every other command other is the same object, so one
		// null check covers both lookups, and a missing name ends the command without a frame.
		GameObject other = w[0] == "touch" ? Find(w[2]) : go;
		if (go == null || other == null) return;
		switch (w[0])
		{
			case "click":
				// As the UI kit's raycast: only an active object with an enabled collider is hit.
				Collider button = go.GetComponent<Collider>();
				if (go.activeInHierarchy && button != null && button.enabled) go.SendMessage("OnClick", null);
				else Console.WriteLine(go.name + " does not respond");
				break;
			case "send": go.SendMessage(w[2], w.Length > 3 ? w[3] : null); break;
			case "touch":
				// touch A B sends OnTriggerEnter to A's scripts with B's collider, as if B had
				// entered A; B must have a Collider, A needs none.
				if (other.GetComponent<Collider>() == null) Console.WriteLine(other.name + " has no collider");
				else go.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
				break;
			// Activating sends OnEnable to the enabled scripts it brings into the hierarchy,
			// deactivating stops their coroutines; a script not yet started gets its Start in the
			// frame that follows.
			case "enable": go.SetActive(true); break;
			case "disable": go.SetActive(false); break;
			case "show": Show(go); break;
		}
		// Every command that gets this far, even a refused click, advances one frame, so pending
		// Starts, due plug-in answers and coroutines run before the next line.
		Engine.Step(Frame);
	}

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) Console.WriteLine("No object named " + name);
		return go;
	}

	/// <summary>
	/// Prints the object's own active flag, not its hierarchy state, then for each component but
	/// the Transform every public field and non-indexed property declared on that component's own
	/// type, static ones too, so a manager's instance is listed while inherited members such as
	/// name are not.
	/// </summary>
	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + (go.activeSelf ? " active" : " inactive") + ", localPosition " + go.transform.localPosition + ", localScale " + go.transform.localScale);
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Transform) continue;
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
			foreach (MemberInfo member in c.GetType().GetMembers(flags))
			{
				object value;
				if (member is FieldInfo) value = ((FieldInfo)member).GetValue(c);
				else if (member is PropertyInfo && ((PropertyInfo)member).GetIndexParameters().Length == 0) value = ((PropertyInfo)member).GetValue(c);
				else continue;
				string label = "  " + c.GetType().Name + "." + member.Name;
				// Arrays print one line per element with its index, so ui.ability prints six
				// lines; a null array is not IList and prints as null.
				if (value is IList && !(value is string))
					for (int i = 0; i < ((IList)value).Count; i++) Console.WriteLine(label + "[" + i + "] = " + Text(((IList)value)[i]));
				else Console.WriteLine(label + " = " + Text(value));
			}
		}
	}

	static string Text(object value)
	{
		// Numbers are formatted in the invariant culture, so 0.5 prints as 0.5 on any locale;
		// engine objects print their name, and Vector3 uses its own formatting.
		return value == null ? "null" : value is IFormattable ? ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture) : value.ToString();
	}

	/// <summary>
	/// The parent is set before SetActive so an inactive flag lands in place; a new object is
	/// already active, so passing true changes nothing. Scripts later added to an inactive object
	/// still get Awake but no OnEnable.
	/// </summary>
	static GameObject Make(string name, Transform parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The component's Awake runs inside AddComponent, so a manager's static instance is set as
	/// soon as this returns.
	/// </summary>
	static T Add<T>(string name, Transform parent = null) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}

	static GameObject Button<T>(string name, Transform parent) where T : Component, new()
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Collider>();
		go.AddComponent<T>();
		return go;
	}

	/// <summary>Empties the engine and builds the scene the scripts expect; a frame step runs their Starts.</summary>
	public static void BuildScene()
	{
		Engine.Reset();
		Add<Localization>("Localization");
		GameManager game = Add<GameManager>("GameManager");
		// Values assigned after Add land after Awake but before any Start: XPManager's Start reads
		// the key Level_ plus activePlayer, so with Sting set here it reads Level_Sting.
		game.activePlayer = "Sting";
		game.particleFXGO = new string[] { "Effects", "FX_Sparks", "FX_Glow" };

		// Menu: coin and gem labels, the ability shop and its set panel.
		Transform menu = Make("MenuPanel", null).transform;
		UILabel menuCoins = Add<UILabel>("Label_MenuCoins", menu);
		UILabel menuGems = Add<UILabel>("Label_MenuGems", menu);
		UIManager ui = Add<UIManager>("UIManager");
		ui.is720x1280 = true;
		ui.abilityCam = Add<Camera>("AbilityCamera", menu);
		ui.abilitySetPanel = Make("AbilitySetPanel", menu, false);
		ui.abilitySetLabel = Add<UILabel>("Label_AbilitySet", ui.abilitySetPanel.transform);
		// Six ability buttons, but buy-now labels exist only for buttons 2 to 6, so that array
		// holds five and button i fills slot i - 2.
		ui.ability = new UILabel[6];
		ui.abilityBuyNowLabels = new UILabel[5];
		ui.abilityButtonColliders = new Collider[6];
		for (int i = 1; i <= 6; i++)
		{
			GameObject button = Button<Button_Ability>("Button_Ability" + i, menu);
			Button_Ability ability = button.GetComponent<Button_Ability>();
			ui.abilityButtonColliders[i - 1] = button.GetComponent<Collider>();
			ui.ability[i - 1] = Add<UILabel>("Label_Ability" + i, button.transform);
			ui.ability[i - 1].gameObject.SetActive(i == 1);
			ability.labelLevelGO = Make("Label_Level" + i, button.transform, i > 1);
			ability.labelAbility = new GameObject[] { ui.ability[i - 1].gameObject };
			ability.menuCoinLabel = menuCoins.gameObject;
			if (i > 1)
			{
				ui.abilityBuyNowLabels[i - 2] = Add<UILabel>("Label_BuyNow" + i, button.transform);
				ui.abilityBuyNowLabels[i - 2].text = "Buy Now";
			}
		}

		// Store: its camera, items, result panel and back button.
		IAP_Manager store = Add<IAP_Manager>("Store");
		store.storeViewCam = Make("StoreCamera", menu).transform;
		store.menuLabels = new UILabel[] { menuCoins, menuGems };
		store.buttonBack = Make("Button_StoreBack", menu).AddComponent<Collider>();
		Transform items = Make("StoreItems", menu).transform;
		Transform result = Make("StorePurchaseResult", menu, false).transform;
		ui.storeAssets = new Transform[] { items, Make("StoreLoading", menu, false).transform, result };
		List<Collider> buttons = new List<Collider>();
		List<UILabel> labels = new List<UILabel>();
		string[] names = { "1_XPDouble", "2_XPTriple", "3_XP5", "4_XP10", "5_HandfulOfGems", "6_PouchGems", "7_PileOfGems", "8_HordeOfGems",
			"9_SmallStackCoins", "10_LargeStackCoins", "11_SackCoins", "12_HordeCoins", "13_MountainCoins", "14_DoubleCoins", "15_TripleCoins",
			"16_UnlockLioness", "17_UnlockSting", "18_MaxLioness", "19_MaxSting", "20_EpicRunner" };
		foreach (string name in names)
		{
			GameObject button = Button<Button_BuyIAP>("Button_Item" + name, items);
			int number = int.Parse(name.Split('_')[0]);
			// Every item gets a button before this test, but items 5 to 13 are then skipped:
			// 10_LargeStackCoins parses to 10 and gets no label and no place in store.buttons.
			// Both arrays end with 11 entries, paired by index.
			if (number > 4 && number < 14) continue;
			// The items that are bought once: IAP_Manager turns off their buttons and marks their labels.
			buttons.Add(button.GetComponent<Collider>());
			labels.Add(Add<UILabel>("Label_Item" + name, button.transform));
		}
		store.buttons = buttons.ToArray();
		store.purchaseLabels = labels.ToArray();
		Button<Button_BuyIAP>("Button_ProVersion", items);

		// Game-over panel with its gem offer, and the tutorial panel.
		GameObject gameOver = Make("GameOverPanel", null, false);
		GameObject gemOffer = Make("GemOffer", gameOver.transform);
		foreach (string name in new string[] { "5_HandfulOfGems", "20_PouchGems", "100_PileOfGems", "500_HordeOfGems" })
			Button<Button_BuyIAP>(name, gemOffer.transform);
		GameObject gemResult = Make("GemPurchaseResult", gameOver.transform, false);
		// The game-over panel starts inactive while its children are active, so none is active in
		// the hierarchy until the panel is turned on.
		ui.gameOverPanels = new GameObject[] { Make("GameOverStats", gameOver.transform), Make("GameOverRevive", gameOver.transform),
			Make("GameOverMenu", gameOver.transform), gemOffer, gemResult };
		// Index 0 of purchaseTitle and purchaseMessage is the store's result panel, index 1 the
		// game-over gem result.
		ui.purchaseTitle = new UILabel[] { Add<UILabel>("Label_PurchaseTitle", result), Add<UILabel>("Label_GemPurchaseTitle", gemResult.transform) };
		ui.purchaseMessage = new UILabel[] { Add<UILabel>("Label_PurchaseMessage", result), Add<UILabel>("Label_GemPurchaseMessage", gemResult.transform) };
		GameObject tutorial = Make("TutorialPanel", null, false);
		ui.tutorialObjects = new GameObject[5];
		for (int i = 0; i < 5; i++) ui.tutorialObjects[i] = Make("Lesson" + i, tutorial.transform);
		// The order menu, game over, tutorial matches the indexes UIManager uses: EnableGameOverUI
		// turns on index 1.
		ui.UIPanels = new GameObject[] { menu.gameObject, gameOver, tutorial };

		// The captions that ButtonLabelSize lays out, each placed before the script saves its place.
		foreach (string name in new string[] { "Label_BuyMoreCoin", "Label_RestorePurchases", "Label_RunAgain", "Label_RestartPause", "Label_Reward", "Label_Upgrade" })
		{
			GameObject caption = Make(name, null);
			caption.transform.localPosition = new Vector3(20f, -40f, 0f);
			caption.AddComponent<ButtonLabelSize>();
		}

		// The other managers.
		Add<XPManager>("XPManager");
		Add<CoinManager>("CoinManager");
		AudioSound sound = Add<AudioSound>("AudioSound");
		sound.gameObject.AddComponent<AudioSource>();
		sound.coinsMenu = new AudioClip("coinsMenu");
		sound.needMoreCoin = new AudioClip("needMoreCoin");
		sound.powerCollect = new AudioClip("powerCollect");
		sound.levelUp = new AudioClip("levelUp");
		sound.enemyBlock = new AudioClip("enemyBlock");
		Add<ScoreManager>("ScoreManager");
		Add<StatsManager>("StatsManager");
		Add<ChallengesManager>("ChallengesManager");
		Add<RageManager>("RageManager");
		Add<PluginsManager>("Plugins");
		Add<GameCenterAchievements>("Achievements");
		Add<Camera>("MainCamera").gameObject.AddComponent<Camera_FollowPlayer>();
		TrackPool track = Add<TrackPool>("TrackPool");
		TrackPool.Level level = new TrackPool.Level { Sections = new PiecePrefab[3] };
		for (int i = 0; i < 3; i++)
		{
			level.Sections[i] = Add<PiecePrefab>("Section" + (i + 1), track.transform);
			// SpawnAssets is added before the collider, since the target of an assignment is
			// evaluated before its value.
			level.Sections[i].gameObject.AddComponent<SpawnAssets>().invincibleCollider = level.Sections[i].gameObject.AddComponent<Collider>();
		}
		track.Levels = new TrackPool.Level[] { level };

		// The player, its characters, effects and rage meter.
		GameObject player = Make("Player", null);
		player.AddComponent<Collider>();
		Player_Controller controller = player.AddComponent<Player_Controller>();
		controller.sting = Add<Animation>("Sting", player.transform);
		controller.lioness = Add<Animation>("Lioness1", player.transform);
		controller.lionessShadow = Add<Animation>("LionessShadow", player.transform);
		player.AddComponent<Player_Life>().labelHP = Add<UILabel>("Label_HP");
		string[] effects = { "Stars", "LevelUp", "Protection", "Coins", "Gem", "Faedora", "Revive", "FavorGods", "Thief", "Land", "Swift", "Leaves", "BossHalo", "Parry" };
		GameObject[] fx = new GameObject[effects.Length];
		// Effects are created in array order, so FX_Faedora is fx[5], which then gets FaedoraGlow
		// and FaedoraHat as children.
		for (int i = 0; i < fx.Length; i++) fx[i] = Make("FX_" + effects[i], player.transform);
		Make("FaedoraGlow", fx[5].transform);
		Add<Rigidbody>("FaedoraHat", fx[5].transform).transform.localPosition = new Vector3(0f, 1f, 0f);
		player.AddComponent<Player_Particles>().particleFX = fx;
		Transform meter = Make("RageMeter", null).transform;
		meter.localPosition = new Vector3(-300f, 500f, 0f);
		player.AddComponent<Player_RageManager>().orbEndPos = meter;

		// A rage orb, the arrow and an effect group.
		GameObject orb = Make("RageOrb", null);
		orb.tag = "Rage";
		orb.transform.localPosition = new Vector3(0f, 0f, 20f);
		orb.AddComponent<Collider>();
		Add<Animation>("Orb", orb.transform).transform.localPosition = new Vector3(0f, 1f, 0f);
		Add<ArrowNotification>("Arrow");
		GameObject group = Make("Effects", null);
		// The group and two of its four children carry the names set in game.particleFXGO, and all
		// exist before the first frame step.
		foreach (string name in new string[] { "FX_Sparks", "FX_Glow", "FX_Smoke", "FX_Dust" }) Make(name, group.transform);
		group.AddComponent<ParticleFXToggle>();
	}
}
