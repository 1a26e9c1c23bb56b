/*
 * Covers achievements, daily missions, prestige, time-away gold, the daily reward and the check
 * for a clock set back. Times are saved as strings made by ago, so a test can place a saved moment
 * in the past or the future. Each test saves its state before start, lets the first updates run,
 * then checks GameManager and the UI panels.
 */
using System;
using UnityEngine;
using Xunit;

public class ProgressTests
{
	static string ago(double hours)
	{
		// Formats the local time hours back in the current culture; ago(2) is two hours ago and
		// ago(-2) is two hours ahead.
		return Convert.ToString(DateTime.Now.AddHours(-hours));
	}

	[Fact]
	public void AReachedAchievementIsCollectedForRubiesOnce()
	{
		Play.Field(() =>
		{
			// 150 kills reach the first level of the kills achievement; collecting it takes rubies
			// from 5 to 15.
			PlayerPrefs.SetInt("Enemies Killed", 150);
			PlayerPrefs.SetInt("Rubies", 5);
		});
		Play.Wait(1.1f);
		Assert.True(UIManager.Instance.achNotif.activeSelf);
		Play.Tap("UIManager.clickedAchievementsButton");
		Play.Wait(0.1f);
		Play.Tap("AchievementsManager.collectAch9");
		Assert.Equal(1, GameManager.Instance.achEnemiesKilledLevel);
		Assert.Equal(15, GameManager.Instance.rubiesAmt);

		Play.Wait(0.1f);
		// A second collect of the same level pays nothing.
		Play.Tap("AchievementsManager.collectAch9");
		Assert.Equal(1, GameManager.Instance.achEnemiesKilledLevel);
		Assert.Equal(15, GameManager.Instance.rubiesAmt);
	}

	[Fact]
	public void ANewDayRollsSixMissionsOnceAndADoneMissionIsCollectedOnce()
	{
		Play.Playing(() =>
		{
			// A completed mission 1 with no mission date saved must be replaced: the new day
			// stamps today's date, clears completion and gives all six missions a title other than
			// "no".
			PlayerPrefs.SetString("Mission 1 Title", "enemies");
			PlayerPrefs.SetInt("Mission 1 Completed", 1);
			PlayerPrefs.SetInt("Rubies", 5);
		});
		Play.Wait(1.1f);
		GameManager g = GameManager.Instance;
		Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), g.missionOnDate);
		Assert.Equal(0, g.mission1Completed);
		Assert.DoesNotContain("no", new[] { g.mission1Title, g.mission2Title, g.mission3Title, g.mission4Title, g.mission5Title, g.mission6Title });

		// Once mission 1's progress reaches its target, another second must not roll the missions
		// again; the progress stays and the mission notice shows.
		g.mission1Value1 = g.mission1Value2;
		Play.Wait(1.1f);
		Assert.Equal(g.mission1Value2, g.mission1Value1);
		Assert.True(UIManager.Instance.missionNotif.activeSelf);

		int reward = g.mission1Reward;
		Play.Tap("UIManager.clickedMissionsButton");
		Play.Wait(0.1f);
		// Collecting pays the mission's reward once and counts one mission done; collecting it
		// again, or collecting unfinished mission 2, adds no rubies.
		Play.Tap("MissionsManager.collectMission1");
		Assert.Equal(5 + reward, g.rubiesAmt);
		Assert.Equal(1, g.mission1Completed);
		Assert.Equal(1, g.totalMissionsDone);
		Play.Wait(0.1f);
		Play.Tap("MissionsManager.collectMission1");
		Play.Tap("MissionsManager.collectMission2");
		Assert.Equal(5 + reward, g.rubiesAmt);
	}

	[Fact]
	public void APrestigePaysGemsFadesAndReloadsTheGameOnTheNextMap()
	{
		Play.Field(() =>
		{
			PlayerPrefs.SetInt("Current Wave", 61);
			PlayerPrefs.SetInt("Gems", 100);
			PlayerPrefs.SetString("Gold", "1000");
		});
		Play.Build(1, "TowerSlot_01");
		Play.Wait(0.1f);
		Assert.True(UIManager.Instance.prestigeButton.activeSelf);
		// The expected gems are the 100 saved plus what getPrestigeGemsAmt gives for wave 61.
		int gems = 100 + GameManager.Instance.getPrestigeGemsAmt(61);
		Play.Tap("UIManager.clickedPrestigeButton");
		Play.Tap("UIManager.clickedDoPrestigeButton");
		// The old GameManager is kept so that, after the 4.1-second fade, a new instance shows
		// that the game reloaded.
		GameManager before = GameManager.Instance;
		Assert.True(PlayManager.Instance.whiteBg.activeSelf);
		Play.Wait(4.1f);

		GameManager g = GameManager.Instance;
		Assert.NotSame(before, g);
		Assert.Equal(gems, g.gemsAmt);
		// After prestige the game is on wave 6 of map 2 with prestige aura level 4, no towers
		// built, the map 2 slots shown and the prestige timer at 0.
		Assert.Equal(6, g.waveNumber);
		Assert.Equal(4, g.prestigeAuraLevel);
		Assert.Equal(2, g.mapToUse);
		Assert.Equal(0, g.towerAtSpot1);
		Assert.Equal(0, g.tower1Tier);
		Assert.True(TowerManager.Instance.towerSlots2Object.activeSelf);
		Assert.False(TowerManager.Instance.towerSlots1Object.activeSelf);
		Assert.False(TowerManager.Instance.towers[1].activeSelf);
		Assert.Equal(0, PlayManager.Instance.prestigeTimer);
	}

	[Fact]
	public void TimeAwayIsOfferedAsGold()
	{
		Play.Field(() =>
		{
			PlayerPrefs.SetString("Time Away Time", ago(2));
			PlayerPrefs.SetString("Enemy Base Gold", "10");
		});
		int secs = GameManager.Instance.timeAwaySecs;
		// Two hours away is read at start as about 7200 seconds; the range allows for time spent
		// starting.
		Assert.InRange(secs, 7200, 7210);
		Play.Wait(0.1f);
		Assert.True(UIManager.Instance.offlinePanel.activeSelf);
		Play.Tap("UIManager.clickedOfflineButton");
		// Claiming pays base gold for every whole 20 seconds away, on top of the starting 50: 7200
		// seconds gives 50 + 10 × 360 = 3650.
		Assert.Equal(50 + 10 * (secs / 20), GameManager.Instance.goldAmt);
		Assert.Equal(0, GameManager.Instance.timeAwaySecs);
	}

	[Fact]
	public void AShortTimeAwayOffersNothing()
	{
		// Ten seconds away is too short for the offline offer.
		Play.Field(() => PlayerPrefs.SetString("Time Away Time", Convert.ToString(DateTime.Now.AddSeconds(-10))));
		Play.Wait(0.1f);
		Assert.False(UIManager.Instance.offlinePanel.activeSelf);
	}

	[Theory]
	[InlineData(25, 4)]
	[InlineData(73, 1)]
	public void TheDailyRewardGrowsWithTheStreakOfDays(double hoursAgo, int days)
	{
		Play.Field(() =>
		{
			PlayerPrefs.SetString("Last Daily Date", ago(hoursAgo));
			PlayerPrefs.SetInt("Consec Days Played", 3);
		});
		Play.Wait(0.1f);
		Assert.True(UIManager.Instance.dailyPanel.activeSelf);
		Play.Tap("UIManager.clickedDailyButton");
		Assert.Equal(days, GameManager.Instance.consecDaysPlayed);
		// The reward is 5 rubies and 1000 enemy gold drops for each day of the streak; for 4 days
		// that is 20 rubies.
		Assert.Equal(5 * days, GameManager.Instance.rubiesAmt);
		Assert.Equal(50 + 1000 * days * GameManager.Instance.getEnemyGoldDrop(), GameManager.Instance.goldAmt);
		// The daily date is reset to now.
		Assert.True(DateTime.Now - Convert.ToDateTime(GameManager.Instance.lastDailyDate) < TimeSpan.FromMinutes(1));
	}

	[Theory]
	[InlineData("Time Away Time")]
	[InlineData("Last Daily Date")]
	public void AClockSetBackIsPunished(string key)
	{
		Play.Field(() =>
		{
			PlayerPrefs.SetString(key, ago(-2));
			PlayerPrefs.SetString("Gold", "1000");
			PlayerPrefs.SetInt("Gems", 7);
			PlayerPrefs.SetInt("Consec Days Played", 5);
			PlayerPrefs.SetInt("Time Away Secs", 100);
		});
		Play.Wait(0.1f);
		// The penalty puts gold back to the starting 50, cuts gems from 7 to 3 and clears the
		// streak, shows the cheater panel instead of the offline one, and saves the reduced gold.
		Assert.Equal(50, GameManager.Instance.goldAmt);
		Assert.Equal(3, GameManager.Instance.gemsAmt);
		Assert.Equal(0, GameManager.Instance.consecDaysPlayed);
		Assert.True(UIManager.Instance.panelCheater.activeSelf);
		Assert.False(UIManager.Instance.offlinePanel.activeSelf);
		Assert.Equal("50", PlayerPrefs.GetString("Gold", ""));
	}

	[Fact]
	public void AClockThatMovedOnIsNotPunished()
	{
		Play.Field(() =>
		{
			// One hour in the past is a normal absence, so the 1000 gold stays.
			PlayerPrefs.SetString("Time Away Time", ago(1));
			PlayerPrefs.SetString("Gold", "1000");
		});
		Play.Wait(0.1f);
		Assert.Equal(1000, GameManager.Instance.goldAmt);
		Assert.False(UIManager.Instance.panelCheater.activeSelf);
	}
}
