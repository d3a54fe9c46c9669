/*
 * Builds the game's whole object tree in code and wires every script, button, label and slider to
 * it. Objects are found by slash-separated paths such as "UI/Menu/Left/Main". Build resets
 * EngineLoop and the path table, then adds the audio and game-wide scripts, then the world, the
 * menu and the other panels, and last hands PanelManager its panels. Obj is the one way objects
 * come into being: a path not yet in the table is made on demand with its missing parents. So the
 * builders can name paths in any order, and a repeated path always reaches the same object. Panels
 * that start hidden are switched off only after all wiring, and EngineLoop.Load runs last, once
 * every object and reference exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's scene as Unity would load it: every object, script and the values a scene sets
/// (prices, names, weights, tags are plain placeholders). Build makes it all, then wakes it.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Every object made by Obj, keyed by its full path; Build replaces the table, so Obj never
	/// returns an object from an earlier build.
	/// </summary>
	public static Dictionary<string, GameObject> objects;

	public static void Build()
	{
		EngineLoop.Reset();
		// Build can run again on an existing scene (JobTests rebuilds mid-test); with a fresh
		// table every Obj call below makes new objects rather than reusing old ones.
		objects = new Dictionary<string, GameObject>();

		// Each clip gets its own AudioSource object under "Music", named after the clip; "Music"
		// itself is made by Obj as the parent.
		foreach (string clip in new[] { "UI_box_open", "UI_buy_crystal", "UI_buy" })
			Add<AudioSource>("Music/" + clip);
		// PersistValues and DailyOnLine both go on "Game"; the second Add finds the object the
		// first one made.
		Add<PersistValues>("Game").HomePageURL = "https://example.com/home";
		Add<DailyOnLine>("Game");

		BuildWorld();
		BuildMenu();
		BuildPanels();

		// PanelManager sits on the "UI" root, which is also the target most buttons below name.
		PanelManager manager = Add<PanelManager>("UI");
		manager.panel = Obj("UI/Menu");
		manager.mainPanel = Obj("UI/Menu/Left/Main");
		manager.treasurePanel = Obj("UI/Menu/Right/Treasure");
		manager.scorePanel = Obj("UI/Menu/Right/Score");
		manager.storePanel = Obj("UI/Menu/Right/Store");
		manager.settingPanel = Obj("UI/Menu/Right/Setting");
		manager.characterPanel = Obj("UI/Menu/Right/Character");
		manager.skillPanel = Obj("UI/Menu/Right/Skill");
		manager.upgradesPanel = Obj("UI/Menu/Right/Upgrades");
		manager.buyCoinPanel = Obj("UI/Menu/Right/BuyCoin");
		manager.playPanel = Obj("UI/Running");
		manager.failPanel = Obj("UI/Fail");
		manager.pausePanel = Obj("UI/Pause");
		manager.moneyWarnPanel = Obj("UI/MoneyWarn");
		manager.moneyWarnWithoutBuyPanel = Obj("UI/MoneyWarnWithoutBuy");
		manager.choosePanel = Obj("UI/Choose");
		manager.chestPanel = Obj("UI/Chest");
		manager.helpPanel = Obj("UI/Help");
		manager.confirmExitPanel = Obj("UI/ConfirmExit");
		manager.dailyRewardPanel = Obj("UI/DailyReward");
		manager.gameExitPanel = Obj("UI/GameExit");
		manager.CommonTip = Obj("UI/Tip");
		// The BackBook Back button starts on "BackToMain"; toMainName and toStoreName are the two
		// names it is switched between, and the tests see it read "BackToStore" inside store
		// screens.
		manager.backMessage = Button("UI/Menu/BackBook/Back", "UI", "BackToMain");
		manager.toMainName = "BackToMain";
		manager.toStoreName = "BackToStore";

		// Hidden only after all wiring, so only the screens a player opens later start off.
		// "Running/JumpTip" and "Running/SlideTip" are listed apart from "Running" so that they
		// stay off when that panel is shown.
		foreach (string hidden in new[] { "Menu/Left/Main", "Menu/Right/Treasure", "Menu/Right/Score", "Menu/Right/Store", "Menu/Right/Setting",
			"Menu/Right/Character", "Menu/Right/Skill", "Menu/Right/Upgrades", "Menu/Right/BuyCoin", "Choose", "Help", "Running",
			"Running/JumpTip", "Running/SlideTip", "Pause", "ConfirmExit", "Fail", "DailyReward", "DailyMission/Dialog", "Chest",
			"MoneyWarn", "MoneyWarnWithoutBuy", "Tip", "CrystalEarned/Dialog", "GameExit" })
			Obj("UI/" + hidden).SetActive(false);

		EngineLoop.Load();
	}

	/// <summary>
	/// Makes the runner, the following camera, the intro, the two tutorial triggers and the pool of
	/// road blocks and traps.
	/// </summary>
	private static void BuildWorld()
	{
		Player player = Add<Player>("World/Player");
		Add<Collider>("World/Player");
		// The camera starts 5 up and 10 behind the origin; the tests expect it to stay 10 behind
		// the runner along z during a run.
		Obj("World/Camera").transform.position = new Vector3(0, 5, -10);
		Add<smoothfollow>("World/Camera").target = player.transform;
		StartManager start = Add<StartManager>("World/Intro");
		start.intro = Add<Animation>("World/Intro");
		start.introClip = "intro";
		start.introTime = 2;

		TutorialTrigger jump = Add<TutorialTrigger>("World/Tutorials/Jump");
		jump.tutorialKey = "TutorialJump";
		jump.type = TutorialType.jump;
		TutorialTrigger slide = Add<TutorialTrigger>("World/Tutorials/Slide");
		slide.tutorialKey = "TutorialSlide";
		slide.type = TutorialType.slide;

		ObjectPool pool = Add<ObjectPool>("World/Pool");
		pool.objects = new List<GameObject>();
		RoadManager road = Add<RoadManager>("World/Road");
		// Fifteen kinds, numbered 01 to 15, with the tags of kind k at index k - 1. For example
		// kind 3 gives n "03", so index 2 holds "block 03" and "trap 03".
		road.blockTags = new string[15];
		road.trapTags = new string[15];
		for (int kind = 1; kind <= 15; kind++)
		{
			string n = kind.ToString("00");
			string block = "World/Pool/Block" + n;
			// The chained assignment gives the block object and blockTags the same string.
			Obj(block).tag = road.blockTags[kind - 1] = "block " + n;
			road.trapTags[kind - 1] = "trap " + n;
			// Pool order is each block followed by its two trap copies: Block01, Trap01_1,
			// Trap01_2, Block02 and so on, 45 objects in all.
			pool.objects.Add(Obj(block));
			BuildBlock(kind, block);
			Obj(block).SetActive(false);
			// Two copies per kind, suffixed _1 and _2, share the tag "trap NN"; like the block,
			// each is switched off once built, so the whole pool starts inactive.
			for (int copy = 1; copy <= 2; copy++)
			{
				string trap = "World/Pool/Trap" + n + "_" + copy;
				Obj(trap).tag = "trap " + n;
				pool.objects.Add(Obj(trap));
				BuildTrap(kind, trap);
				Obj(trap).SetActive(false);
			}
		}
	}

	/// <summary>
	/// A road block 50 long with its TrapNNUtil and two positions (trap 03: a spline of four nodes).
	/// </summary>
	private static void BuildBlock(int kind, string block)
	{
		// The Util class is looked up by name in the game's own assembly; kind 7, for example,
		// gives "Trap07Util". It is then added through the generic AddComponent by reflection,
		// because the type is only known at run time. So every kind from 1 to 15 needs a class of
		// that name: GetType gives null otherwise, and MakeGenericMethod throws on null.
		Type util = typeof(Player).Assembly.GetType("Trap" + kind.ToString("00") + "Util");
		Component script = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(util).Invoke(Obj(block), null);
		// Left and Right are the two spots in the block: 2 to either side of the middle, at 20 and
		// 30 along it.
		Obj(block + "/Left").transform.localPosition = new Vector3(-2, 0, 20);
		Obj(block + "/Right").transform.localPosition = new Vector3(2, 0, 30);
		// Only Util classes with a public field named positions get the two spots, set by
		// reflection since the type is held only as a Type.
		if (util.GetField("positions") != null)
			util.GetField("positions").SetValue(script, new[] { Obj(block + "/Left").transform, Obj(block + "/Right").transform });
		// The trap 03 nodes zigzag: node i sits at x -3 for even i and 3 for odd, with z = 10 +
		// 10i, giving 10, 20, 30 and 40.
		if (script is Trap03Util spline)
		{
			spline.controller = Add<SplineController>(block + "/Spline");
			for (int i = 0; i < 4; i++)
				Obj(block + "/Spline/Node" + i).transform.localPosition = new Vector3(i % 2 == 0 ? -3 : 3, 0, 10 + i * 10);
		}
		if (script is Trap10Util scaled)
			scaled.localScale = new Vector3(2, 2, 2);
		if (script is Trap11Util shifted)
			shifted.shiftLength = 1;
	}

	/// <summary>
	/// One pooled trap: the part the runner touches is its child "Hit".
	/// </summary>
	private static void BuildTrap(int kind, string trap)
	{
		// Kinds 8 and 15 also put scripts on objects other than Hit, and kind 12 puts none on Hit
		// at all.
		string hit = trap + "/Hit";
		switch (kind)
		{
			case 1: Add<Trap01Trigger>(hit); break;
			case 2: Add<Trap02Trigger>(hit); break;
			case 3: Add<Trap03Trigger>(hit); break;
			case 4: Add<Trap04Trigger>(hit); break;
			// Kinds 5 and 6 pair the trigger with a door controller on the same Hit object.
			case 5: Add<Trap05Trigger>(hit); Add<StoneDoorControl>(hit); break;
			case 6: Add<Trap06Trigger>(hit); Add<SpineDoorControl>(hit); break;
			case 7: Add<Trap07Trigger>(hit); break;
			case 8:
				Add<Trap08Trigger>(hit);
				// Trap08Movement sits on the trap root and drives the two stones. Each start is 3
				// farther out than its end: -4 to -1 on the left and 4 to 1 on the right.
				Trap08Movement stones = Add<Trap08Movement>(trap);
				stones.lStone = Obj(trap + "/LStone").transform;
				stones.rStone = Obj(trap + "/RStone").transform;
				stones.lStart = Place(trap + "/LStart", -4);
				stones.lEnd = Place(trap + "/LEnd", -1);
				stones.rStart = Place(trap + "/RStart", 4);
				stones.rEnd = Place(trap + "/REnd", 1);
				break;
			case 9: Add<Trap09Trigger>(hit); break;
			case 10: Add<Trap10Trigger>(hit); break;
			case 11: Add<Trap11Trigger>(hit); break;
			case 12:
				// Trap 12's attack script and Animation sit on Monster. Place first sets Monster
				// to x 0, and its position is then overwritten with z 15. Trap12Movement on the
				// separate Zone shares that Animation and moves Monster, and the tests touch Zone
				// to start it.
				Trap12Trigger attack = Add<Trap12Trigger>(trap + "/Monster");
				attack.ani = Add<Animation>(trap + "/Monster");
				Place(trap + "/Monster", 0).localPosition = new Vector3(0, 0, 15);
				Trap12Movement chase = Add<Trap12Movement>(trap + "/Zone");
				chase.ani = attack.ani;
				chase.monster = Obj(trap + "/Monster").transform;
				break;
			// Kinds 13 and 14 add a TrapActiver on a separate Activer child that points at Hit;
			// only kind 14's SlideTrigger sets hurtArmor.
			case 13: Add<SlideTrigger>(hit); Add<SawControl>(hit); Add<TrapActiver>(trap + "/Activer").trapObject = Obj(hit); break;
			case 14: Add<SlideTrigger>(hit).hurtArmor = true; Add<SpineTrapControl>(hit); Add<TrapActiver>(trap + "/Activer").trapObject = Obj(hit); break;
			// Kind 15 puts its trigger on Hit and hands it the StubControl added on the sibling
			// Stub.
			case 15: Add<StubTrigger>(hit).stubController = Add<StubControl>(trap + "/Stub"); break;
		}
	}

	/// <summary>
	/// Builds the sliding menu: the main panel on the left and the treasure, score, store, setting,
	/// shop and coin screens on the right.
	/// </summary>
	private static void BuildMenu()
	{
		PanelInOut menu = Add<PanelInOut>("UI/Menu");
		// The two spots are x 0 and x -1000, the ends PanelInOut moves between; the tests wait 0.3
		// s for that move.
		menu.right = Place("UI/MenuShown", 0);
		menu.left = Place("UI/MenuSlid", -1000);
		menu.leftPanels = Obj("UI/Menu/Left");
		menu.rightPanels = Obj("UI/Menu/Right");
		menu.backBookPanel = Obj("UI/Menu/BackBook");

		string main = "UI/Menu/Left/Main/";
		// Each main-menu button is named after the handler it calls on "UI", so a button's path
		// ends in its handler's name.
		foreach (string handler in new[] { "ClickStart", "ClickTreasure", "ClickScore", "ClickStore", "ClickSetting", "ShowChestPanel", "Rate", "MoreGame", "ShowGameExit" })
			Button(main + handler, "UI", handler);
		Add<CrystalUpdate>(main + "Crystal").crystalLabel = Label(main + "Crystal", "");
		LanguageLabel title = Add<LanguageLabel>(main + "Title");
		title.enLabel = Label(main + "Title/En", "Endless Run").gameObject;
		// Each language child gets its own label; the tests see En as curLabel at start, with Cn
		// hidden.
		title.cnLabel = Label(main + "Title/Cn", "cn").gameObject;
		title.krLabel = Label(main + "Title/Kr", "kr").gameObject;
		title.jpLabel = Label(main + "Title/Jp", "jp").gameObject;
		title.ruLabel = Label(main + "Title/Ru", "ru").gameObject;
		title.spLabel = Label(main + "Title/Sp", "sp").gameObject;
		Add<UIAnchor>(main + "Title");
		Add<AnchorOnEnable>(main + "Title");

		string right = "UI/Menu/Right/";
		Label(right + "Treasure/Text", "Treasure");
		Button(right + "Treasure/Back", "UI", "ClickBack");
		Label(right + "Score/Text", "Scores");
		Button(right + "Score/Back", "UI", "ClickBack");
		Label(right + "Upgrades/Text", "Upgrades");

		// The VIP button is handed to StorePanel; the tests see it hidden once VIP is bought, even
		// after a rebuild.
		Add<StorePanel>(right + "Store").VipButton = Button(right + "Store/Vip", "UI", "BuyVip").gameObject;
		foreach (string handler in new[] { "ShowCharacterPanel", "ShowSkillsPanel", "ShowUpgradesPanel", "ShowBuyCoinPanel" })
			Button(right + "Store/" + handler, "UI", handler);

		OptionsPanel options = Add<OptionsPanel>(right + "Setting");
		// Both sliders report to OptionsPanel on the Setting object rather than to "UI".
		options.musicSilder = Slider(right + "Setting/Music", right + "Setting", "OnMusicChange");
		options.effectSlider = Slider(right + "Setting/Effect", right + "Setting", "OnEffectChange");
		Button(right + "Setting/Home", right + "Setting", "OpenHomeWeb");

		string character = right + "Character";
		CharacterPanel characters = Add<CharacterPanel>(character);
		characters.characters = new List<GameObject>();
		characters.characterDatas = new List<CharacterItem>();
		// The arrays line up by index: row i is object names[i], id "1000" + i and price
		// prices[i], so Ninja is "10001" at 5000. The tests see 0.99 shown as "$0.99", while 5000
		// is taken from crystals.
		string[] names = { "Runner", "Ninja", "Knight" };
		float[] prices = { 0.99f, 5000, 1.99f };
		for (int i = 0; i < names.Length; i++)
		{
			characters.characters.Add(Obj(character + "/" + names[i]));
			characters.characterDatas.Add(new CharacterItem { id = "1000" + i, name = names[i], price = prices[i] });
		}
		// Pre, Next and Buy call Left, Right and OnBuy on CharacterPanel; the tests see Pre hidden
		// on the first page and Next hidden on the last.
		characters.preObj = Button(character + "/Pre", character, "Left").gameObject;
		characters.nextObj = Button(character + "/Next", character, "Right").gameObject;
		characters.buyObj = Button(character + "/Buy", character, "OnBuy").gameObject;
		characters.priceLabel = Label(character + "/Buy/Price", "");
		characters.nameLabel = Label(character + "/Buy/Name", "");
		characters.CryStalIcon = Obj(character + "/Buy/CrystalIcon");
		characters.unlockedObj = Obj(character + "/Owned");

		// Read two at a time: consumers[i] names the row and consumers[i + 1] is its item id.
		// Every row costs 500. The Key row (i == 6) gives 1 per buy, the others 3.
		string[] consumers = { "Revive", "20006", "ColorCrystal", "20007", "DoubleCrystal", "20008", "Key", "20009" };
		for (int i = 0; i < consumers.Length; i += 2)
		{
			string row = right + "Skill/" + consumers[i];
			ConsumerItemData data = Add<ConsumerItemData>(row);
			data.item = new ConsumerItem { id = consumers[i + 1], price = 500, quantity = i == 6 ? 1 : 3 };
			data.buyButtonObj = Button(row + "/Buy", row, "OnBuy").gameObject;
			data.priceLabel = Label(row + "/Price", "");
			data.amountLabel = Label(row + "/Amount", "");
		}

		BuyCoinPanel buyCoin = Add<BuyCoinPanel>(right + "BuyCoin");
		buyCoin.table = Add<UITable>(right + "BuyCoin/Table");
		Button(right + "BuyCoin/Table/Free", right + "BuyCoin", "FreeGet");
		// Pack1 to Pack4 call Buy1 to Buy4 on BuyCoinPanel, alongside FreeGet from Free.
		for (int i = 1; i <= 4; i++)
			Button(right + "BuyCoin/Table/Pack" + i, right + "BuyCoin", "Buy" + i);
	}

	/// <summary>
	/// Builds the booster screen, help, running, pause, exit, fail, daily, chest, warning, tip,
	/// crystal, beta and quit panels.
	/// </summary>
	private static void BuildPanels()
	{
		ChoosePanel choose = Add<ChoosePanel>("UI/Choose");
		choose.reviveLabel = Label("UI/Choose/Revive/Count", "");
		choose.colorCrystalLabel = Label("UI/Choose/ColorCrystal/Count", "");
		choose.doubleCrystalLabel = Label("UI/Choose/DoubleCrystal/Count", "");
		// These three checkboxes hand ChoosePanel only their colliders; the tests see a booster
		// with no stock left untappable.
		choose.reviveCollider = Checkbox("UI/Choose/Revive", "OnSelectRevive").collider;
		choose.colorCrystalCollider = Checkbox("UI/Choose/ColorCrystal", "OnSelectColorCrystal").collider;
		choose.doubleCrystalCollider = Checkbox("UI/Choose/DoubleCrystal", "OnSelectDoubleCrystal").collider;
		choose.skipAnimationCheckBox = Checkbox("UI/Choose/SkipAnimation", "OnSkipAnimationChecked");
		Button("UI/Choose/Play", "UI", "ClickPlay");
		Button("UI/Choose/Back", "UI", "ChooseBack");
		Button("UI/Choose/Help", "UI", "ShowHelp");
		CharacterGrid grid = Add<CharacterGrid>("UI/Choose/Grid");
		grid.characters = new[] { Obj("UI/Choose/Grid/Runner"), Obj("UI/Choose/Grid/Ninja"), Obj("UI/Choose/Grid/Knight") };
		// Icon i gets index i, the id "1000" + i used in the shop and sprite "character" + i. It
		// sits at x = i * 100, so tapping Icon1 moves the shared Marker to x 100.
		for (int i = 0; i < 3; i++)
		{
			string icon = "UI/Choose/Icons/Icon" + i;
			CharacterIcon script = Add<CharacterIcon>(icon);
			script.index = i;
			script.id = "1000" + i;
			script.spriteName = "character" + i;
			script.chooseIcon = Obj("UI/Choose/Icons/Marker").transform;
			Add<UISprite>(icon);
			Add<Collider>(icon);
			Place(icon, i * 100);
		}

		Add<HelpPaper>("UI/Help/Paper1");
		Add<HelpPaper>("UI/Help/Paper2");
		Button("UI/Help/Back", "UI", "HideHelp");

		RunningPanel running = Add<RunningPanel>("UI/Running");
		// The jump tip is index 0 and the slide tip index 1; both are among the objects Build
		// hides.
		running.tutorials = new[] { Label("UI/Running/JumpTip", "Up to jump").gameObject, Label("UI/Running/SlideTip", "Down to slide").gameObject };
		Button("UI/Running/Pause", "UI", "ShowPause");

		PausePanel pause = Add<PausePanel>("UI/Pause");
		pause.scoreLabel = Label("UI/Pause/Score", "");
		pause.distanceLabel = Label("UI/Pause/Distance", "");
		pause.crystalLabel = Label("UI/Pause/Crystal", "");
		Button("UI/Pause/Resume", "UI", "ResumeGame");
		Button("UI/Pause/Exit", "UI", "ShowConfirmExit");

		Add<DialogExit>("UI/ConfirmExit");
		Button("UI/ConfirmExit/Cancel", "UI/ConfirmExit", "Cancel");
		Button("UI/ConfirmExit/Confirm", "UI/ConfirmExit", "Confirm");

		FailPanel fail = Add<FailPanel>("UI/Fail");
		fail.scoreLabel = Label("UI/Fail/Score", "");
		fail.distanceLabel = Label("UI/Fail/Distance", "");
		fail.crystalLabel = Label("UI/Fail/Crystal", "");
		fail.ReviveButton = Button("UI/Fail/Revive", "UI/Fail", "Revive").gameObject;
		fail.ReviveTimes = Label("UI/Fail/Revive/Times", "");
		Button("UI/Fail/Restart", "UI/Fail", "ClickRestart");
		Button("UI/Fail/Main", "UI/Fail", "ReturnToMain");

		// DailyDialog's dialog is its own object, while DailyMission and CrystalEarned get a child
		// Dialog instead.
		DailyDialog daily = Add<DailyDialog>("UI/DailyReward");
		daily.dialog = Obj("UI/DailyReward");
		// The dialog fades from clear white to opaque and grows from 0.1 to full size;
		// CrystalEarned copies these four values below.
		daily.fromColor = new Color(1, 1, 1, 0);
		daily.toColor = new Color(1, 1, 1, 1);
		daily.fromScale = new Vector3(0.1f, 0.1f, 0.1f);
		daily.toScale = Vector3.one;
		Label("UI/DailyReward/Text", "Daily reward");

		Add<DailyMissionPanel>("UI/DailyMission").dialog = Obj("UI/DailyMission/Dialog");
		// Seven mission rows with ids "1" to "7"; each row's Done sprite is named "done".
		for (int i = 1; i <= 7; i++)
		{
			string row = "UI/DailyMission/Dialog/Mission" + i;
			MissionItemData mission = Add<MissionItemData>(row);
			mission.mission = new MissionItem { id = "" + i };
			mission.completeSprite = Add<UISprite>(row + "/Done");
			mission.completeSprite.spriteName = "done";
		}

		ChestPanel chest = Add<ChestPanel>("UI/Chest");
		Add<Animation>("UI/Chest");
		chest.aniName = "open";
		chest.button = Obj("UI/Chest/Open");
		// Back goes through a Button whose collider ChestPanel keeps; the tests find it untappable
		// while a chest opens.
		chest.backCollider = Button("UI/Chest/Back", "UI", "CloseChestPanel").collider;
		chest.glowObj = Obj("UI/Chest/Glow");
		chest.objs = new List<GameObject>();
		chest.contents = new List<ChestItem>();
		// Read five values at a time: name, unlock flag, id, amount and probability. A_Knight
		// unlocks "10002" (probability 1), B_Keys gives 2 of "20009" (3) and C_Revives gives 3 of
		// "20006" (6). The casts below only succeed while each group keeps that order and type.
		object[] rewards = { "A_Knight", true, "10002", 0, 1, "B_Keys", false, "20009", 2, 3, "C_Revives", false, "20006", 3, 6 };
		for (int i = 0; i < rewards.Length; i += 5)
		{
			ChestContent content = Add<ChestContent>("UI/Chest/Rewards/" + rewards[i]);
			content.unlock = (bool)rewards[i + 1];
			content.id = (string)rewards[i + 2];
			content.amount = (int)rewards[i + 3];
			// objs and contents line up by index, one ChestItem for each reward object.
			chest.objs.Add(content.gameObject);
			chest.contents.Add(new ChestItem { probability = (int)rewards[i + 4] });
		}
		ChestOpenButton open = Add<ChestOpenButton>("UI/Chest/Open");
		Add<Collider>("UI/Chest/Open");
		// Opening costs a "20009" key or 1000 crystals, the figure the Crystal label shows.
		open.costKeyId = "20009";
		open.costCrystalAmount = 1000;
		open.keyObj = Obj("UI/Chest/Open/Key");
		open.keyAmountLabel = Label("UI/Chest/Open/Key/Amount", "");
		open.crystalObj = Label("UI/Chest/Open/Crystal", "1000").gameObject;
		open.chest = chest;

		// Both warning panels get the same script, text and buttons; each sends Close and
		// GetCrystal to itself.
		foreach (string warn in new[] { "UI/MoneyWarn", "UI/MoneyWarnWithoutBuy" })
		{
			Add<MoneyWarnPanel>(warn);
			Label(warn + "/Text", "Not enough crystals");
			Button(warn + "/Close", warn, "Close");
			Button(warn + "/GetCrystal", warn, "GetCrystal");
		}

		Add<CommonTipPanel>("UI/Tip").TipLabel = Label("UI/Tip/Text", "");

		CrystalEarned earned = Add<CrystalEarned>("UI/CrystalEarned");
		earned.dialog = Obj("UI/CrystalEarned/Dialog");
		earned.amountLabel = Label("UI/CrystalEarned/Dialog/Amount", "");
		earned.fromColor = daily.fromColor;
		earned.toColor = daily.toColor;
		earned.fromScale = daily.fromScale;
		earned.toScale = daily.toScale;

		// UI/Beta is not in Build's hidden list, so it starts shown; its Start sends ClickStart to
		// the beta panel itself.
		Add<BetaPanel>("UI/Beta");
		Button("UI/Beta/Start", "UI/Beta", "ClickStart");
		Add<GameExit>("UI/GameExit");
		Label("UI/GameExit/Text", "Quit the game?");
		Button("UI/GameExit/Cancel", "UI/GameExit", "Cancel");
		Button("UI/GameExit/Confirm", "UI/GameExit", "Confirm");
	}

	/// <summary>
	/// The object at that path, made with its parents where they are missing.
	/// </summary>
	public static GameObject Obj(string path)
	{
		// A known path returns at once. Otherwise recursion makes the parents first:
		// "UI/Menu/Left" first makes "UI/Menu", which makes "UI", which has no slash and so no
		// parent. A leading slash also gives a root: for "/X", slash is 0 and X has no parent.
		// Each object is stored under its full path, so equal last names under different parents
		// stay apart.
		if (objects.TryGetValue(path, out GameObject go))
			return go;
		int slash = path.LastIndexOf('/');
		go = new GameObject(path.Substring(slash + 1));
		if (slash > 0)
			go.transform.parent = Obj(path.Substring(0, slash)).transform;
		objects[path] = go;
		return go;
	}

	private static T Add<T>(string path) where T : Component, new()
	{
		// Adds a new component on every call, so Add on a path that already has one gives a
		// second.
		return Obj(path).AddComponent<T>();
	}

	private static Transform Place(string path, float x)
	{
		// Sets only local x and resets y and z to 0. The transform is returned so callers can keep
		// it or overwrite it, as trap 12's Monster does.
		Obj(path).transform.localPosition = new Vector3(x, 0, 0);
		return Obj(path).transform;
	}

	private static UILabel Label(string path, string text)
	{
		UILabel label = Add<UILabel>(path);
		label.text = text;
		return label;
	}

	/// <summary>
	/// An NGUI button: a collider for the tap and a UIButtonMessage sending function to target.
	/// </summary>
	private static UIButtonMessage Button(string path, string target, string function)
	{
		Add<Collider>(path);
		UIButtonMessage button = Add<UIButtonMessage>(path);
		// The target goes through Obj too, so a target path not built yet becomes an empty object.
		button.target = Obj(target);
		button.functionName = function;
		return button;
	}

	private static UICheckbox Checkbox(string path, string function)
	{
		Add<Collider>(path);
		UICheckbox checkbox = Add<UICheckbox>(path);
		// Every checkbox reports to "UI/Choose", whatever its own path.
		checkbox.eventReceiver = Obj("UI/Choose");
		checkbox.functionName = function;
		return checkbox;
	}

	private static UISlider Slider(string path, string receiver, string function)
	{
		// Sliders get no Collider, unlike buttons and checkboxes.
		UISlider slider = Add<UISlider>(path);
		slider.eventReceiver = Obj(receiver);
		slider.functionName = function;
		return slider;
	}
}
