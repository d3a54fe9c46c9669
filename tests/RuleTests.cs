/*
 * Checks the game rules that the jobs depend on. The tests cover trap outcomes for each runner
 * state, the trap layouts that block utils choose at random, spline motion, the ranges of periodic
 * obstacles, chest weights and cost, failed videos, revive limits, pause, the daily reward and the
 * MD5Code round trip. Each test drives the scene through GameTest's string commands ("touch",
 * "click", "wait", "key") and reads the results back through Active, Get, Text, Tip and Printed.
 * Tests write singleton state such as Player.self and PersistValues.self directly, so each one
 * follows the order: set state, act, then assert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
	[Theory]
	[InlineData("Trap01", "jump", "pass")]
	[InlineData("Trap01", "slide", "die")]
	[InlineData("Trap01 high", "slide", "pass")]
	[InlineData("Trap01 high", "jump", "die")]
	[InlineData("Trap01", "invincible", "pass")]
	[InlineData("Trap02", "slide", "pass")]
	[InlineData("Trap02", "jump", "die")]
	[InlineData("Trap03", "slide", "die")]
	[InlineData("Trap03", "armor", "hurt")]
	[InlineData("Trap04", "armor", "hurt")]
	[InlineData("Trap04", "invincible", "pass")]
	[InlineData("Trap05", "armor", "die")]
	[InlineData("Trap06", "armor", "die")]
	[InlineData("Trap06", "invincible", "pass")]
	[InlineData("Trap07", "armor", "hurt")]
	[InlineData("Trap08", "jump", "pass")]
	[InlineData("Trap08 high", "jump", "die")]
	[InlineData("Trap09", "slide", "pass")]
	[InlineData("Trap09", "armor", "die")]
	[InlineData("Trap10", "jump", "pass")]
	[InlineData("Trap10", "slide", "die")]
	[InlineData("Trap11", "armor", "hurt")]
	[InlineData("Trap11", "jump", "die")]
	[InlineData("Trap12", "armor", "hurt")]
	[InlineData("Trap12", "none", "die")]
	[InlineData("Trap13", "slide", "pass")]
	[InlineData("Trap13", "armor", "die")]
	[InlineData("Trap14", "armor", "hurt")]
	[InlineData("Trap14", "jump", "die")]
	public void EachTrapPassesHurtsOrKillsByItsRule(string trap, string runner, string outcome)
	{
		StartRun();
		// Only the first word of the trap name forms the path, so "Trap01 high" resolves to
		// "World/Pool/Trap01_2", the second pooled copy.
		string path = "World/Pool/" + trap.Split(' ')[0] + "_2";
		Place(path);
		// The high variant is switched on through the Hit child before anything touches it, so the
		// touch already sees the raised trap.
		if (trap.EndsWith("high"))
			EngineLoop.Find(path + "/Hit").SendMessage("SetHigh", true);
		if (runner == "jump" || runner == "slide")
			Do(runner == "jump" ? "key UpArrow" : "key DownArrow");
		// Every case writes both invincibility and armor, so only the named runner has one set;
		// "none" gets neither and presses no key.
		Player.self.invincibleLastTime = runner == "invincible" ? 1 : 0;
		Player.self.attribute.Armor = runner == "armor" ? 1 : 0;

		// Trap12 is struck through its Monster child and every other trap through Hit; the 0.4 s
		// wait lets the outcome settle before the asserts.
		Do("touch " + path + (trap == "Trap12" ? "/Monster" : "/Hit"), "wait 0.4");
		Assert.Equal(outcome == "die" ? PlayerState.dead : PlayerState.normal, Player.self.m_playerState);
		Assert.Equal(outcome == "die", Active("UI/Fail"));
		// An armored runner keeps its armor unless the outcome is "hurt", which uses it up. For
		// example, ("Trap05","armor","die") expects 1 and ("Trap03","armor","hurt") expects 0;
		// runners without armor always expect 0.
		Assert.Equal(runner == "armor" && outcome != "hurt" ? 1 : 0, Player.self.attribute.Armor);
	}

	[Fact]
	public void ChosenReviveBoosterRevivesOnceAtTheSpot()
	{
		ConsumerItem.AddAmountById("20006", 1);
		StartRun("Revive");
		Do("touch World/Pool/Trap02_1/Hit");
		Assert.Equal(PlayerState.normal, Player.self.m_playerState);
		// Revivable falling to 0 shows that the single revive has been spent.
		Assert.Equal(0, Player.self.attribute.Revivable);
		// After 3.1 s a second hit ends in Fail, which proves the revive happens only once.
		Do("wait 3.1", "touch World/Pool/Trap02_1/Hit");
		Assert.True(Active("UI/Fail"));
	}

	[Theory]
	[InlineData(1, "-2,0,20", "2,0,30", "-2,5,20", "2,5,30")]
	[InlineData(2, "-2,0,20 2,0,30")]
	[InlineData(4, "-2,0,20 2,0,30")]
	[InlineData(5, "-2,0,20 2,0,30")]
	[InlineData(6, "-2,0,20", "2,0,30")]
	[InlineData(7, "-2,0,20 2,0,30")]
	[InlineData(8, "-2,0,20", "2,0,30", "-2,5,20", "2,5,30")]
	[InlineData(9, "-2,0,20", "2,0,30")]
	[InlineData(10, "-2,0,20", "2,0,30")]
	[InlineData(11, "-3,0,20 3,0,30", "-1,0,20 1,0,30")]
	[InlineData(12, "-2,0,20", "2,0,30")]
	[InlineData(13, "-2,0,20", "2,0,30")]
	[InlineData(14, "", "-2,0,20", "2,0,30", "-2,0,20 2,0,30")]
	[InlineData(15, "", "-2,0,20", "2,0,30", "-2,0,20 2,0,30")]
	public void UtilsPlaceTheirTrapsByTheirRule(int kind, params string[] layouts)
	{
		// The "00" format makes kind 1 into "01", which matches the pool and scene names.
		string n = kind.ToString("00");
		GameObject block = ObjectPool.self.getObject("block " + n);
		block.transform.position = new Vector3(0, 0, 500);
		block.SetActive(true);
		HashSet<string> seen = new HashSet<string>();
		// Sixty Init calls give each random layout the chance to appear; seen collects only the
		// distinct ones.
		for (int i = 0; i < 60; i++)
		{
			block.SendMessage("Init", "trap " + n);
			// Only active copies are counted, so a pass that places nothing yields the empty
			// layout "", which kinds 14 and 15 expect.
			List<GameObject> placed = new[] { "_1", "_2" }.Select(copy => EngineLoop.Find("World/Pool/Trap" + n + copy)).Where(t => t.activeSelf).ToList();
			// Offsets are taken from the block and sorted by x, so two traps at -2,0,20 and 2,0,30
			// always give "-2,0,20 2,0,30", whatever their copy order.
			seen.Add(string.Join(" ", placed.Select(t => t.transform.position - block.transform.position).OrderBy(p => p.x).Select(p => p.x + "," + p.y + "," + p.z)));
			if (kind == 1)
				Assert.All(placed, t => Assert.Equal(t.transform.position.y == 5, t.GetComponentInChildren<Trap01Trigger>().isHigh));
			if (kind == 10)
				Assert.All(placed, t => Assert.Equal(2, t.transform.localScale.x));
			// Recycle must deactivate every copy; otherwise a stale copy would be counted in the
			// next pass's layout.
			block.SendMessage("Recycle");
			Assert.DoesNotContain(placed, t => t.activeSelf);
		}
		// This is set equality: every listed layout must occur, and no other may.
		Assert.Equal(layouts.OrderBy(l => l), seen.OrderBy(l => l));
	}

	[Fact]
	public void Trap03RunsAlongItsSplineThroughTheNodes()
	{
		GameObject block = ObjectPool.self.getObject("block 03");
		block.SetActive(true);
		block.SendMessage("Init", "trap 03");
		SplineController spline = Get<SplineController>("World/Pool/Block03/Spline");
		Assert.False(Active("World/Pool/Block03/Spline/Node0"));
		// Points are compared as Vector3 strings, so they only need to agree to the default
		// rounding. Node2 at 2/3 implies the four nodes sit at parameters 0, 1/3, 2/3 and 1.
		Assert.Equal(Get<Transform>("World/Pool/Block03/Spline/Node0").position.ToString(), spline.getPoint(0).ToString());
		Assert.Equal(Get<Transform>("World/Pool/Block03/Spline/Node2").position.ToString(), spline.getPoint(2f / 3).ToString());
		Assert.Equal(Get<Transform>("World/Pool/Block03/Spline/Node3").position.ToString(), spline.getPoint(1).ToString());

		Do("wait 2.5");
		// After 2.5 s the trap is expected at the spline's midpoint, 0.5.
		Assert.Equal(spline.getPoint(0.5f).ToString(), Get<Transform>("World/Pool/Trap03_1").position.ToString());
	}

	[Fact]
	public void PeriodicObstaclesStayInTheirRange()
	{
		foreach (string trap in new[] { "Trap05_2", "Trap06_2", "Trap08_2", "Trap13_2", "Trap14_2" })
			EngineLoop.Find("World/Pool/" + trap).SetActive(true);
		// Traps 13 and 14 start moving only when their Activer is touched; the other traps move
		// once they are active.
		Do("touch World/Pool/Trap13_2/Activer", "touch World/Pool/Trap14_2/Activer");
		// Sentinels of ±99 make the first sample replace both the low and high values.
		float[] low = { 99, 99, 99, 99 };
		float[] high = { -99, -99, -99, -99 };
		for (int frame = 0; frame < 120; frame++)
		{
			Do("wait 0.03");
			// The indices are stone door x, spine door local x, spine trap local y and stone x, in
			// the same order as the asserts below.
			float[] values = { Get<Transform>("World/Pool/Trap05_2/Hit").position.x, Get<Transform>("World/Pool/Trap06_2/Hit").localPosition.x,
				Get<Transform>("World/Pool/Trap14_2/Hit").localPosition.y, Get<Transform>("World/Pool/Trap08_2/LStone").position.x };
			for (int i = 0; i < 4; i++)
			{
				low[i] = Math.Min(low[i], values[i]);
				high[i] = Math.Max(high[i], values[i]);
			}
		}
		// Each range checks its bounds and also that the extreme comes near the limit, so an
		// obstacle that stays still fails.
		Assert.True(low[0] >= 0 && high[0] <= 35 && high[0] > 30, "stone door " + low[0] + ".." + high[0]);
		Assert.True(low[1] >= -50 && high[1] <= 50 && high[1] > 40, "spine door " + low[1] + ".." + high[1]);
		Assert.True(low[2] >= -12 && high[2] <= 0 && low[2] < -10, "spine trap " + low[2] + ".." + high[2]);
		Assert.True(low[3] >= -4 && high[3] <= -1 && high[3] - low[3] > 2, "stones " + low[3] + ".." + high[3]);
		Assert.NotEqual(0, Get<Transform>("World/Pool/Trap13_2/Hit").localRotation.x);
		// Nothing may print "no receiver", meaning every message sent during the run found a
		// handler.
		Assert.DoesNotContain("no receiver", Printed);
	}

	[Theory]
	[InlineData(1, 0, 0, 1, "A_Knight")]
	[InlineData(0, 1, 0, 1, "B_Keys")]
	[InlineData(0, 0, 1, 1, "C_Revives")]
	[InlineData(1, 0, 1, 20, "A_Knight C_Revives")]
	public void ChestPicksByWeight(int knight, int keys, int revives, int opens, string rewards)
	{
		List<ChestItem> contents = Get<ChestPanel>("UI/Chest").contents;
		// Weights are set by contents index 0..2; a weight of 0 removes that entry from the draw.
		contents[0].probability = knight;
		contents[1].probability = keys;
		contents[2].probability = revives;
		// 1000 crystals per opening; with weights 1,0,1 and 20 openings, both the knight and the
		// revives are expected to appear.
		PersistValues.self.CryStal = 1000 * opens;
		Do("click " + Main + "ShowChestPanel");
		for (int i = 0; i < opens; i++)
			Do("click UI/Chest/Open", "wait 2.1");
		Assert.Equal(rewards.Contains("A_Knight"), CharacterItem.GetUnlockedById("10002") == 1);
		Assert.Equal(rewards.Contains("B_Keys"), ConsumerItem.GetAmountById("20009") > 0);
		Assert.Equal(rewards.Contains("C_Revives"), ConsumerItem.GetAmountById("20006") > 0);
	}

	[Fact]
	public void ChestCostsCrystalsWithoutAKeyAndStaysShutWithoutEither()
	{
		PersistValues.self.CryStal = 1500;
		// Setting the key weight to 0 keeps the first opening from yielding a key that would pay
		// for the second.
		Get<ChestPanel>("UI/Chest").contents[1].probability = 0;
		Do("click " + Main + "ShowChestPanel", "click UI/Chest/Open");
		Assert.Equal(500, PersistValues.self.CryStal);
		// The Open button stays hidden while an opening plays.
		Assert.False(Active("UI/Chest/Open"));

		Do("wait 2.1", "click UI/Chest/Open");
		// With only 500 left, the warning shows, the button comes back and no crystals are taken.
		Assert.True(Active("UI/MoneyWarnWithoutBuy"));
		Assert.True(Active("UI/Chest/Open"));
		Assert.Equal(500, PersistValues.self.CryStal);
	}

	[Fact]
	public void FailedVideoGivesNothing()
	{
		GMGSDK.videoPlays = false;
		StartRun();
		Do("touch World/Pool/Trap02_1/Hit", "click UI/Fail/Revive");
		// ReviveTimes stays at 3, so a failed video neither revives nor uses up a revive.
		Assert.Equal(3, PersistValues.self.ReviveTimes);
		Assert.True(Active("UI/Fail"));
		Assert.Equal("Play Failed!", Tip);

		Do("click UI/Fail/Main", "wait 1");
		OpenStore("ShowBuyCoinPanel");
		Do("click " + Right + "BuyCoin/Table/Free");
		Assert.Equal("Play Failed!", Tip);
		// The free-coin video fails in the same way and adds no crystals.
		Assert.Equal(0, PersistValues.self.CryStal);
	}

	[Fact]
	public void NoReviveButtonOnceRevivesAreUsedUp()
	{
		StartRun();
		// Set after StartRun, so the Fail panel opens with no revives left.
		PersistValues.self.ReviveTimes = 0;
		Do("touch World/Pool/Trap02_1/Hit");
		Assert.Equal("0", Text("UI/Fail/Revive/Times"));
		// Do returns the printed output; here it must show that no ad was requested.
		Assert.DoesNotContain("ad at position 6", Do("click UI/Fail/Revive"));
		Assert.Equal(PlayerState.dead, Player.self.m_playerState);
	}

	[Fact]
	public void NoPauseOutsideTheRun()
	{
		Do("click " + Main + "ClickStart", "click UI/Choose/Play");
		// On the choose screen ShowPause is refused, and the time scale stays at 1.
		PanelManager.self.ShowPause();
		Assert.False(Active("UI/Pause"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void DailyRewardComesBackOnANewDay()
	{
		Assert.Equal(1, DailyOnLine.self.FirstPlayToday);
		DailyOnLine.self.FirstPlayToday = 0;
		Assert.Equal(0, DailyOnLine.self.FirstPlayToday);
		// Saving yesterday as "PlayDay" makes FirstPlayToday read 1 again, so the flag follows the
		// saved day.
		PersistValues.Save("PlayDay", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
		Assert.Equal(1, DailyOnLine.self.FirstPlayToday);
	}

	[Theory]
	[InlineData("")]
	[InlineData("1")]
	[InlineData("Tutorial Jump ü")]
	public void MD5CodeGivesSavedValuesBack(string value)
	{
		// The round trip must hold for the empty string, for digits and for non-ASCII text.
		Assert.Equal(value, MD5Code.Decode(MD5Code.Encode(value)));
	}
}
