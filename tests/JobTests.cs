/*
 * Plays the game as a user would, on the scene Scene.Build makes. Do runs text commands: click a
 * path, wait seconds, press a key, touch a collider, move a slider or run a context-menu item. The
 * tests search its output for lines such as OpenURL. Active, Text, Get and Tip read the scene
 * back. Some tests call Scene.Build again mid-test to check what a rebuild keeps, such as VIP
 * status or a tutorial already seen.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing a player does, played from the example host.
/// </summary>
public class JobTests : GameTest
{
	/// <summary>
	/// At start the main panel shows and the SDK holds a SdkCallbackManager; MoreGame opens an
	/// address seen as an OpenURL line.
	/// </summary>
	[Fact]
	public void StartShowsMainAndHandsTheSdkItsCallback()
	{
		Assert.True(Active(Main));
		Assert.IsType<SdkCallbackManager>(GMGSDK.callback);
		Assert.Contains("OpenURL https://example.com/more-games", Do("click " + Main + "MoreGame"));
	}

	[Fact]
	public void BoosterScreenAndBack()
	{
		// ClickStart swaps the main panel for the booster screen, and Back swaps them again.
		Do("click " + Main + "ClickStart");
		Assert.True(Active("UI/Choose"));
		Assert.False(Active(Main));
		Do("click UI/Choose/Back");
		Assert.True(Active(Main));
		Assert.False(Active("UI/Choose"));
	}

	[Fact]
	public void ChooseBoostersWithStock()
	{
		// Stock is 2 revives ("20006"), 1 double crystal ("20008") and no colour crystals
		// ("20007"). So the counts read "2" and "0", and ColorCrystal can't be tapped.
		ConsumerItem.AddAmountById("20006", 2);
		ConsumerItem.AddAmountById("20008", 1);
		Do("click " + Main + "ClickStart");
		Assert.Equal("2", Text("UI/Choose/Revive/Count"));
		Assert.Equal("0", Text("UI/Choose/ColorCrystal/Count"));

		Assert.Contains("can't be tapped", Do("click UI/Choose/ColorCrystal"));
		// Ticking Revive and DoubleCrystal gives Revivable 1 and Multiplier 2. ColorCrystal stays
		// false because its box never took the tap, and SkipAnimation is saved as 1.
		Do("click UI/Choose/Revive", "click UI/Choose/DoubleCrystal", "click UI/Choose/SkipAnimation");
		Assert.Equal(1, Player.self.attribute.Revivable);
		Assert.Equal(2, Player.self.attribute.Multiplier);
		Assert.False(Player.self.attribute.ColorCrystal);
		Assert.Equal(1, PersistValues.self.SkipAnimation);
	}

	[Fact]
	public void PlayRunsAfterTheIntroAndSpendsEachBooster()
	{
		foreach (string id in new[] { "20006", "20007", "20008" })
			ConsumerItem.AddAmountById(id, 2);
		// With 2 of each booster and all three ticked, Play sets ReviveTimes to 3 and opens the
		// daily mission dialog. The intro plays while the runner is still idle, and one of each
		// booster is spent, leaving 1.
		Do("click " + Main + "ClickStart", "click UI/Choose/Revive", "click UI/Choose/ColorCrystal", "click UI/Choose/DoubleCrystal", "click UI/Choose/Play");
		Assert.Equal(3, PersistValues.self.ReviveTimes);
		Assert.True(Active("UI/DailyMission/Dialog"));
		Assert.True(Get<Animation>("World/Intro").IsPlaying("intro"));
		Assert.Equal(PlayerState.idle, Player.self.m_playerState);
		foreach (string id in new[] { "20006", "20007", "20008" })
			Assert.Equal(1, ConsumerItem.GetAmountById(id));

		// 2.1 s passes StartManager's introTime of 2, so the run starts. A second later distance
		// and score exceed 5, and the camera is 10 behind along z, checked to 3 decimal places.
		Do("wait 2.1");
		Assert.Equal(PlayerState.normal, Player.self.m_playerState);
		Assert.True(Active("UI/Running"));
		Do("wait 1");
		Assert.True(Player.self.attribute.CurDistance > 5 && Player.self.attribute.CurScore > 5);
		Assert.Equal(Player.self.transform.position.z - 10, Get<smoothfollow>("World/Camera").transform.position.z, 3);
	}

	[Fact]
	public void UpJumpsAndDownSlidesForAWhile()
	{
		StartRun();
		// Up starts a jump. After 1 s and Down, doingJump is false and downLastTime is positive,
		// and one second later downLastTime is no longer positive.
		Do("key UpArrow");
		Assert.True(Player.self.doingJump);
		Do("wait 1", "key DownArrow");
		Assert.False(Player.self.doingJump);
		Assert.True(Player.self.downLastTime > 0);
		Do("wait 1");
		Assert.False(Player.self.downLastTime > 0);
	}

	[Fact]
	public void MenuSlidesToTheAskedPanelAndBack()
	{
		// Treasure shows at once, but the left side stays until the 0.3 s menu move ends. Back
		// then returns to main and hides the right side and the back book.
		Do("click " + Main + "ClickTreasure");
		Assert.True(Active(Right + "Treasure") && Active("UI/Menu/Left"));
		Do("wait 0.3");
		Assert.False(Active("UI/Menu/Left"));
		Do("click " + Right + "Treasure/Back", "wait 0.3");
		Assert.True(Active(Main));
		Assert.False(Active("UI/Menu/Right") || Active("UI/Menu/BackBook"));

		// The store is closed with the shared BackBook button; the last check reads the Store
		// object's own activeSelf flag.
		Do("click " + Main + "ClickStore", "wait 0.3");
		Assert.True(Active(Right + "Store"));
		Assert.False(Active(Right + "Treasure"));
		Do("click UI/Menu/BackBook/Back", "wait 0.3");
		Assert.True(Active(Main));
		Assert.False(EngineLoop.Find(Right + "Store").activeSelf);
	}

	[Fact]
	public void StoreScreensShareTheBackButton()
	{
		// Inside a store screen the back button sends "BackToStore". One press returns to the
		// store and sets it back to "BackToMain", and a second press plus the move reaches main.
		OpenStore("ShowCharacterPanel");
		Assert.True(Active(Right + "Character"));
		Assert.False(Active(Right + "Store"));
		Assert.Equal("BackToStore", Get<UIButtonMessage>("UI/Menu/BackBook/Back").functionName);
		Do("click UI/Menu/BackBook/Back");
		Assert.True(Active(Right + "Store"));
		Assert.False(Active(Right + "Character"));
		Assert.Equal("BackToMain", Get<UIButtonMessage>("UI/Menu/BackBook/Back").functionName);
		Do("click UI/Menu/BackBook/Back", "wait 0.3");
		Assert.True(Active(Main));
	}

	[Fact]
	public void BuyVipOnlyWhenPaid()
	{
		// Unpaid, the VIP buy shows "Pay Failed" and the button stays. With chargePays true it
		// sets isVIP and hides the button, and a rebuilt scene still hides it.
		Do("click " + Main + "ClickStore", "wait 0.3", "click " + Right + "Store/Vip");
		Assert.Equal("Pay Failed", Tip);
		Assert.True(Active(Right + "Store/Vip"));

		GMGSDK.chargePays = true;
		Do("click " + Right + "Store/Vip");
		Assert.True(GMGSDK.isVIP);
		Assert.False(Active(Right + "Store/Vip"));
		Scene.Build();
		Do("click " + Main + "ClickStore", "wait 0.3");
		Assert.False(Active(Right + "Store/Vip"));
	}

	[Fact]
	public void CharacterShopPagesAndSells()
	{
		OpenStore("ShowCharacterPanel");
		// Runner, the first page, is listed at "$0.99" with no Pre button. Ninja costs 5000
		// crystals, so buying with none opens MoneyWarnWithoutBuy.
		Assert.Equal("$0.99", Text(Right + "Character/Buy/Price"));
		Assert.False(Active(Right + "Character/Pre"));
		Do("click " + Right + "Character/Next", "click " + Right + "Character/Buy");
		Assert.Equal("5000", Text(Right + "Character/Buy/Price"));
		Assert.True(Active("UI/MoneyWarnWithoutBuy"));

		// 5200 - 5000 leaves 200, unlocks Ninja's "10001" and shows Owned.
		PersistValues.self.CryStal = 5200;
		Do("click " + Right + "Character/Buy");
		Assert.Equal(200, PersistValues.self.CryStal);
		Assert.Equal(1, CharacterItem.GetUnlockedById("10001"));
		Assert.True(Active(Right + "Character/Owned"));

		// Two more Next presses reach Knight, the last page, so Next hides. Its buy goes to the
		// SDK, comes back unpaid, and "10002" stays locked.
		Do("click " + Right + "Character/Next", "click " + Right + "Character/Next");
		Assert.True(Active(Right + "Character/Knight"));
		Assert.False(Active(Right + "Character/Next"));
		Assert.Contains("charge for product 5: unpaid", Do("click " + Right + "Character/Buy"));
		Assert.Equal("Pay Failed!", Tip);
		Assert.Equal(0, CharacterItem.GetUnlockedById("10002"));
	}

	[Fact]
	public void CharacterSelectTakesOwnedOnes()
	{
		// With only Ninja unlocked, Runner's icon is grey and can't be tapped. Tapping Icon1 moves
		// the marker to x 100 and saves CharacterIndex 1.
		CharacterItem.SetUnlockedById("10001");
		Do("click " + Main + "ClickStart");
		Assert.Equal("character0grey", Get<UISprite>("UI/Choose/Icons/Icon0").spriteName);
		Assert.Contains("can't be tapped", Do("click UI/Choose/Icons/Icon0"));
		Assert.Equal("character1", Get<UISprite>("UI/Choose/Icons/Icon1").spriteName);

		Do("click UI/Choose/Icons/Icon1");
		Assert.Equal(100, Get<Transform>("UI/Choose/Icons/Marker").position.x);
		Assert.Equal(1, PersistValues.self.CharacterIndex);
		Assert.True(Active("UI/Choose/Grid/Runner"));
		Assert.False(Active("UI/Choose/Grid/Ninja") || Active("UI/Choose/Grid/Knight"));
	}

	[Fact]
	public void CrystalShopGivesTheFreeVideoAndChargesPacks()
	{
		OpenStore("ShowBuyCoinPanel");
		// The free video gives 250 crystals and a tip; Pack4 then comes back unpaid and the 250
		// stays.
		Do("click " + Right + "BuyCoin/Table/Free");
		Assert.Equal(250, PersistValues.self.CryStal);
		Assert.Equal("Get 250 CryStals", Tip);

		Assert.Contains("charge for product 4: unpaid", Do("wait 0.8", "click " + Right + "BuyCoin/Table/Pack4"));
		Assert.Equal("Pay Failed", Tip);
		Assert.Equal(250, PersistValues.self.CryStal);
	}

	[Fact]
	public void ConsumablesShopSellsForCrystals()
	{
		// 600 buys one Revive row at 500, leaving 100 and 3 revives. The second buy can't be
		// afforded, so the warning opens and the count stays 3.
		PersistValues.self.CryStal = 600;
		OpenStore("ShowSkillsPanel");
		Do("click " + Right + "Skill/Revive/Buy");
		Assert.Equal(100, PersistValues.self.CryStal);
		Assert.Equal(3, ConsumerItem.GetAmountById("20006"));
		Assert.Equal("3", Text(Right + "Skill/Revive/Amount"));

		Do("click " + Right + "Skill/Revive/Buy");
		Assert.True(Active("UI/MoneyWarnWithoutBuy"));
		Assert.Equal(3, ConsumerItem.GetAmountById("20006"));
	}

	[Fact]
	public void MoneyWarningClosesOrLeadsToTheCrystalShop()
	{
		// The plain warning just closes; the one without buy, opened inside the store, leads to
		// the crystal shop.
		PanelManager.self.ShowMoneyWarnPanel();
		Do("click UI/MoneyWarn/Close");
		Assert.False(Active("UI/MoneyWarn"));

		Do("click " + Main + "ClickStore", "wait 0.3");
		PanelManager.self.ShowMoneyWarnPanelWithoutBuy();
		Do("click UI/MoneyWarnWithoutBuy/GetCrystal");
		Assert.False(Active("UI/MoneyWarnWithoutBuy"));
		Assert.True(Active(Right + "BuyCoin"));
	}

	[Fact]
	public void ChestSpendsAKeyAndGivesItsRewardAfterTheReveal()
	{
		// With one key, after 1.1 s a reward object shows and the count reads "1". Opening spends
		// the key, and Back still can't be tapped a second later. After 1.1 s more the Open button
		// is back and one of Scene's three rewards has been given: "10002" unlocked, keys at 0 +
		// 2, or revives at 0 + 3.
		ConsumerItem.AddAmountById("20009", 1);
		Do("click " + Main + "ShowChestPanel", "wait 1.1");
		Assert.False(Active(Main));
		Assert.Contains(Get<ChestPanel>("UI/Chest").objs, reward => reward.activeSelf);
		Assert.Equal("1", Text("UI/Chest/Open/Key/Amount"));

		Do("click UI/Chest/Open");
		Assert.Equal(0, ConsumerItem.GetAmountById("20009"));
		Assert.Contains("can't be tapped", Do("wait 1", "click UI/Chest/Back"));
		Do("wait 1.1");
		Assert.True(Active("UI/Chest/Open"));
		Assert.True(CharacterItem.GetUnlockedById("10002") == 1 || ConsumerItem.GetAmountById("20009") == 2 || ConsumerItem.GetAmountById("20006") == 3);

		Do("click UI/Chest/Back");
		Assert.True(Active(Main));
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartsIt()
	{
		StartRun();
		// Pause shows distance truncated to an int and sets timeScale 0, so a second of waiting
		// adds no distance; Resume shows running again and distance grows.
		Do("wait 1", "click UI/Running/Pause");
		Assert.True(Active("UI/Pause"));
		Assert.False(Active("UI/Running"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("" + (int)Player.self.attribute.CurDistance, Text("UI/Pause/Distance"));
		float distance = Player.self.attribute.CurDistance;
		Do("wait 1");
		Assert.Equal(distance, Player.self.attribute.CurDistance);

		Do("click UI/Pause/Resume", "wait 0.5");
		Assert.True(Active("UI/Running"));
		Assert.True(Player.self.attribute.CurDistance > distance);
	}

	[Fact]
	public void LeavingARunFromPause()
	{
		StartRun();
		// Cancel only closes the confirmation. Confirm returns to main, closes both dialogs,
		// restores timeScale 1 and leaves the runner idle.
		Do("click UI/Running/Pause", "click UI/Pause/Exit", "click UI/ConfirmExit/Cancel");
		Assert.False(Active("UI/ConfirmExit"));
		Do("click UI/Pause/Exit", "click UI/ConfirmExit/Confirm");
		Assert.True(Active(Main));
		Assert.False(Active("UI/Pause") || Active("UI/ConfirmExit"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(PlayerState.idle, Player.self.m_playerState);
	}

	[Fact]
	public void GameOverRevivesAfterTheVideoAndRestarts()
	{
		StartRun();
		// Touching trap 02's Hit ends the run with "3" revives shown; the revive prints an ad
		// line, leaves 2 and resumes running.
		Do("wait 1", "touch World/Pool/Trap02_1/Hit");
		Assert.True(Active("UI/Fail"));
		Assert.Equal("" + (int)Player.self.attribute.CurDistance, Text("UI/Fail/Distance"));
		Assert.Equal("3", Text("UI/Fail/Revive/Times"));

		Assert.Contains("ad at position 6", Do("click UI/Fail/Revive"));
		Assert.Equal(2, PersistValues.self.ReviveTimes);
		Assert.Equal(PlayerState.normal, Player.self.m_playerState);
		Assert.True(Active("UI/Running"));

		// After the second death, showing "2", Restart prints an ad line and opens the booster
		// screen; the third death, left through Main, prints no such line.
		Do("wait 3.1", "touch World/Pool/Trap02_1/Hit");
		Assert.Equal("2", Text("UI/Fail/Revive/Times"));
		Assert.Contains("ad at position 5", Do("click UI/Fail/Restart"));
		Assert.True(Active("UI/Choose"));

		StartRun();
		Do("touch World/Pool/Trap02_1/Hit");
		Assert.DoesNotContain("ad at position 5", Do("click UI/Fail/Main"));
		Assert.True(Active(Main));
	}

	[Fact]
	public void DailyRewardOnceADayAfterSevenMissions()
	{
		// Seven completed missions give one "20010" and the reward dialog, gone after 4.1 s. A
		// second death in the same test shows only the fail panel, and the count stays 1.
		DailyOnLine.self.DailyMissionComplete = 7;
		StartRun();
		Do("touch World/Pool/Trap02_1/Hit");
		Assert.True(Active("UI/DailyReward"));
		Assert.Equal(1, ConsumerItem.GetAmountById("20010"));
		Do("wait 4.1");
		Assert.False(Active("UI/DailyReward"));

		Do("click UI/Fail/Restart", "click UI/Choose/Play", "wait 0.1", "touch World/Pool/Trap02_1/Hit");
		Assert.True(Active("UI/Fail"));
		Assert.False(Active("UI/DailyReward"));
		Assert.Equal(1, ConsumerItem.GetAmountById("20010"));
	}

	[Fact]
	public void HelpShowsAndTappedPagesHide()
	{
		// Help replaces the booster screen, a tapped page hides just itself, and Back brings the
		// booster screen back.
		Do("click " + Main + "ClickStart", "click UI/Choose/Help");
		Assert.True(Active("UI/Help"));
		Assert.False(Active("UI/Choose"));
		Do("click UI/Help/Paper1");
		Assert.False(Active("UI/Help/Paper1"));
		Do("click UI/Help/Back");
		Assert.True(Active("UI/Choose"));
		Assert.False(Active("UI/Help"));
	}

	[Fact]
	public void OptionsShowAndSaveVolumes()
	{
		// The saved music volume 0.25 shows on its slider. Sliding Effect to 0.5 saves it, and
		// Home opens the HomePageURL Scene gave PersistValues.
		PersistValues.self.MusicVolumn = 0.25f;
		Do("click " + Main + "ClickSetting");
		Assert.Equal(0.25f, Get<UISlider>(Right + "Setting/Music").sliderValue);
		Do("slide " + Right + "Setting/Effect 0.5");
		Assert.Equal(0.5f, PersistValues.self.EffectVolumn);
		Assert.Contains("OpenURL https://example.com/home", Do("click " + Right + "Setting/Home"));
	}

	[Fact]
	public void QuitGoesThroughTheSdkToTheExitPrompt()
	{
		// Escape opens and then closes the exit prompt. The menu button opens it too, Cancel
		// closes it and Confirm sets EngineLoop.quit.
		Do("key Escape");
		Assert.True(Active("UI/GameExit"));
		Do("key Escape");
		Assert.False(Active("UI/GameExit"));
		Do("click " + Main + "ShowGameExit", "click UI/GameExit/Cancel");
		Assert.False(Active("UI/GameExit"));
		Do("click " + Main + "ShowGameExit", "click UI/GameExit/Confirm");
		Assert.True(EngineLoop.quit);
	}

	[Fact]
	public void RateOpensTheStoreAddress()
	{
		Assert.Contains("OpenURL http://www.amazon.com/gp/mas/dl/android?p=com.example.runnergame", Do("click " + Main + "Rate"));
	}

	[Fact]
	public void TipsAndCrystalDisplay()
	{
		// The crystal label shows the new count within 0.2 s. A paid Pack1 gives 42 + 3000 = 3042
		// and shows 3000 in a dialog gone 3.1 s later. A tip asked to last 0.5 s is up at 0.4 s
		// and gone by 0.6 s.
		PersistValues.self.CryStal = 42;
		Do("wait 0.2");
		Assert.Equal("42", Text(Main + "Crystal"));

		GMGSDK.chargePays = true;
		OpenStore("ShowBuyCoinPanel");
		Do("click " + Right + "BuyCoin/Table/Pack1");
		Assert.Equal(3042, PersistValues.self.CryStal);
		Assert.Equal("3000", Text("UI/CrystalEarned/Dialog/Amount"));
		Do("wait 3.1");
		Assert.False(Active("UI/CrystalEarned/Dialog"));

		PanelManager.self.ShowCommonTip("Hello", 0.5f);
		Do("wait 0.4");
		Assert.Equal("Hello", Tip);
		Do("wait 0.2");
		Assert.Null(Tip);
	}

	[Fact]
	public void LabelsOnEnable()
	{
		// At start the English title is current, the Chinese one hidden, and reStretch set. A
		// saved Mission3 of 1 shows row 3's Done sprite once a run starts, but not row 1's.
		Assert.Same(EngineLoop.Find(Main + "Title/En"), Get<LanguageLabel>(Main + "Title").curLabel);
		Assert.False(Active(Main + "Title/Cn"));
		Assert.True(Get<UIAnchor>(Main + "Title").reStretch);

		PersistValues.Save("Mission3", 1);
		StartRun();
		Assert.True(Active("UI/DailyMission/Dialog/Mission3/Done"));
		Assert.False(Active("UI/DailyMission/Dialog/Mission1/Done"));
	}

	[Fact]
	public void BetaPanelShowsAnAdAndStartsTheRun()
	{
		// The beta panel's ad line was printed while the scene was built, before any command;
		// Start begins the run.
		Assert.Contains("ad at position 1", Printed);
		Do("click UI/Beta/Start");
		Assert.Equal(PlayerState.normal, Player.self.m_playerState);
	}

	[Fact]
	public void TutorialShowsOnce()
	{
		// Touching the jump trigger shows JumpTip for about 2 s, and a second touch shows nothing.
		// After a rebuild the jump trigger starts inactive, while the untouched slide trigger
		// stays active.
		StartRun();
		Do("touch World/Tutorials/Jump");
		Assert.True(Active("UI/Running/JumpTip"));
		Do("wait 2.1");
		Assert.False(Active("UI/Running/JumpTip"));
		Do("touch World/Tutorials/Jump");
		Assert.False(Active("UI/Running/JumpTip"));
		Scene.Build();
		Assert.False(Active("World/Tutorials/Jump"));
		Assert.True(Active("World/Tutorials/Slide"));
	}

	[Fact]
	public void RoadLaysBlocksWithTrapsAndReturnsThemBehind()
	{
		StartRun();
		// A new run lays the first three blocks and both trap 02 copies; Trap02_1's x of -2 is
		// BuildBlock's Left spot. Seven seconds later Block01 and Trap01_1 are inactive and
		// Block04 is active.
		Assert.True(Active("World/Pool/Block01") && Active("World/Pool/Block02") && Active("World/Pool/Block03"));
		Assert.True(Active("World/Pool/Trap02_1") && Active("World/Pool/Trap02_2"));
		Assert.Equal(new Vector3(-2, 0, 70).ToString(), Get<Transform>("World/Pool/Trap02_1").position.ToString());
		Do("wait 7");
		Assert.False(Active("World/Pool/Block01") || Active("World/Pool/Trap01_1"));
		Assert.True(Active("World/Pool/Block04"));
	}

	[Fact]
	public void TrapsHitTheRunner()
	{
		StartRun();
		// Armor 1 takes the first hit, leaving 0 and the runner still running. A slide then lets
		// trap 02 pass, and a second later, with the slide over, the same touch kills.
		Player.self.attribute.Armor = 1;
		Do("touch World/Pool/Trap02_1/Hit");
		Assert.Equal(0, Player.self.attribute.Armor);
		Assert.Equal(PlayerState.normal, Player.self.m_playerState);
		Do("wait 1.1", "key DownArrow", "touch World/Pool/Trap02_2/Hit");
		Assert.Equal(PlayerState.normal, Player.self.m_playerState);
		Do("wait 1", "touch World/Pool/Trap02_2/Hit");
		Assert.Equal(PlayerState.dead, Player.self.m_playerState);
	}

	[Fact]
	public void StubFallsAndMonsterChasesOnceTouched()
	{
		StartRun();
		// With both traps placed, the monster stays still for 0.5 s. Once the stub is touched and
		// the zone entered, Hit rises only along y within 0 to 0.3 over ten short waits and ends
		// at 0.3. The Stub tilts and the monster moves toward lower z.
		Place("World/Pool/Trap12_1");
		Vector3 monster = Get<Transform>("World/Pool/Trap12_1/Monster").position;
		Place("World/Pool/Trap15_1");
		Do("wait 0.5");
		Assert.Equal(monster.ToString(), Get<Transform>("World/Pool/Trap12_1/Monster").position.ToString());

		Do("touch World/Pool/Trap15_1/Hit", "touch World/Pool/Trap12_1/Zone");
		for (int frame = 0; frame < 10; frame++)
		{
			Do("wait 0.03");
			Vector3 stub = Get<Transform>("World/Pool/Trap15_1/Hit").localPosition;
			Assert.True(stub.y >= 0 && stub.y <= 0.3f && stub.z == 0, "stub at " + stub);
		}
		Assert.Equal(0.3f, Get<Transform>("World/Pool/Trap15_1/Hit").localPosition.y, 3);
		Assert.NotEqual(0, Get<Transform>("World/Pool/Trap15_1/Stub").localRotation.x);
		Assert.True(Get<Transform>("World/Pool/Trap12_1/Monster").position.z < monster.z);
	}

	[Fact]
	public void EditorMenuItems()
	{
		// "delete all keys" on UI clears saved crystals to 0, and the chest's sort item puts the
		// reversed reward list back in name order.
		PersistValues.self.CryStal = 10;
		Do("menu UI delete all keys");
		Assert.Equal(0, PersistValues.self.CryStal);

		List<GameObject> objs = Get<ChestPanel>("UI/Chest").objs;
		objs.Reverse();
		Do("menu UI/Chest sort");
		Assert.Equal(new[] { "A_Knight", "B_Keys", "C_Revives" }, objs.ConvertAll(o => o.name));
	}
}
