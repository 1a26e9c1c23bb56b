/*
 * Covers building, upgrading, traits, moving, skills and mana regain of towers, mostly through
 * TowerManager and UIManager taps. text reads a label by walking a slash-separated path of child
 * names from a panel. The trait tests call levelUpPassive directly with a chosen title or level
 * and check the GameManager field it should change.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TowerTests
{
	static string text(GameObject panel, string path)
	{
		Transform t = panel.transform;
		foreach (string name in path.Split('/'))
		{
			// Each name is looked up under the transform found before it; a name that is not found
			// gives null, and the next lookup then throws.
			t = t.Find(name);
		}
		return t.GetComponent<Text>().text;
	}

	[Fact]
	public void TheTutorialWalksAFirstPlayThroughItsStepsThenStartsTheWaves()
	{
		Play.Fresh();
		Play.Wait(1);
		// Fresh saves no First Play, so the tutorial is up after a second.
		Assert.True(UIManager.Instance.tutorialPanel.activeSelf);
		// The taps follow the tutorial's steps in order, with doTutorial advancing it between the
		// player's own actions: open towers, build the Knight on TowerSlot_01, select it, then
		// reopen towers.
		foreach (string tap in new[] {
			"UIManager.doTutorial", "UIManager.doTutorial", "UIManager.clickedTowersButton", "UIManager.menuBuildTowers",
			"UIManager.doTutorial", "TowerManager.doButtonClicked 1", "UIManager.doTutorial", "TowerManager.slotClicked TowerSlot_01",
			"TowerManager.confirmPlacementClicked", "UIManager.doTutorial", "TowerManager.towerClicked Knight", "UIManager.doTutorial",
			"UIManager.clickedTowersButton", "TowerManager.doButtonClicked 1" })
		{
			Play.Tap(tap);
		}
		// firstPlay stays 1 until six more steps are done; then it is cleared and saved, the panel
		// hides, the Knight is at level 2 with 25 gold left, and the waves start spawning.
		Assert.Equal(1, GameManager.Instance.firstPlay);
		for (int i = 0; i < 6; i++)
		{
			Play.Tap("UIManager.doTutorial");
		}

		Assert.Equal(0, GameManager.Instance.firstPlay);
		Assert.Equal(0, PlayerPrefs.GetInt("First Play", 1));
		Assert.False(UIManager.Instance.tutorialPanel.activeSelf);
		Assert.Equal(25, GameManager.Instance.goldAmt);
		Assert.Equal(2, GameManager.Instance.tower1Level);
		Play.Wait(1.5f);
		Assert.Equal(14, WaveManager.Instance.enemiesToSpawn.listOfEnemies.Count);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ATowerIsBuiltOnTheChosenSlotForItsCost()
	{
		Play.Field();
		double cost = TowerManager.Instance.getTowerCost(1, 1);
		Play.Build(1, "TowerSlot_03");

		// Building takes getTowerCost(1, 1) from the starting 50 gold, records tower 1 at spot 3
		// with tier and level 1 and full mana, moves it onto the slot and closes the confirm
		// panel.
		Assert.Equal(50 - cost, GameManager.Instance.goldAmt);
		Assert.Equal(1, GameManager.Instance.towerAtSpot3);
		Assert.Equal(1, GameManager.Instance.tower1Tier);
		Assert.Equal(1, GameManager.Instance.tower1Level);
		Assert.Equal(TowerManager.Instance.getTowerMaxMana(1), GameManager.Instance.tower1CurrentMana);
		Assert.Equal(Engine.Find("TowerSlot_03").transform.position, TowerManager.Instance.towers[1].transform.position);
		Assert.False(TowerManager.Instance.confirmTowerPanel.activeSelf);
	}

	[Fact]
	public void PlacingShowsOnlyFreeSlotsAndNoPutsTheTowerAway()
	{
		Play.Field(() => PlayerPrefs.SetString("Gold", "1000"));
		Play.Build(1, "TowerSlot_03");
		// While tower 2 is being placed, the taken slot 3 is hidden and the free slot 5 is shown.
		Play.Tap("TowerManager.doButtonClicked 2");
		Assert.False(Engine.Find("TowerSlot_03").activeSelf);
		Assert.True(Engine.Find("TowerSlot_05").activeSelf);

		double gold = GameManager.Instance.goldAmt;
		Play.Tap("TowerManager.slotClicked TowerSlot_05");
		// Denying after choosing slot 5 puts tower 2 away unplaced and charges nothing.
		Play.Tap("TowerManager.deniedPlacementClicked");
		Assert.False(TowerManager.Instance.towers[2].activeSelf);
		Assert.Equal(0, GameManager.Instance.towerAtSpot5);
		Assert.Equal(gold, GameManager.Instance.goldAmt);
	}

	[Fact]
	public void LevelsAreBoughtForWhatTheButtonShowsThenATraitIsLearned()
	{
		Play.Field(() => PlayerPrefs.SetString("Gold", "100000"));
		Play.Build(1, "TowerSlot_01");
		Play.Tap("UIManager.clickedTowersButton");
		Play.Wait(0.1f);
		Play.Tap("TowerManager.clickedx25Button");
		GameObject cell = Engine.Find("1");
		// With x25 chosen the button reads +25, and the tap charges getTowerCost(1, 25) to take
		// level 1 to 26.
		Assert.Equal("Level Up\n+25", text(cell, "Upgrade Button/Button Title"));
		double cost = TowerManager.Instance.getTowerCost(1, 25);
		double gold = GameManager.Instance.goldAmt;

		Play.Tap("UpgradeButtonClicked.buttonClicked");
		Assert.Equal(26, GameManager.Instance.tower1Level);
		Assert.Equal(gold - cost, GameManager.Instance.goldAmt);
		// At level 26 the button offers a trait instead, and learning it leaves the level as it
		// is.
		Assert.Equal("Learn\nTrait", text(cell, "Upgrade Button/Button Title"));

		// The Longshot trait is forced so the range can be checked: trait level 1 gives 2.6.
		GameManager.Instance.tower1PassiveSkillTitle = "Longshot";
		Play.Tap("UpgradeButtonClicked.buttonClicked");
		Assert.Equal(1, GameManager.Instance.tower1PassiveLevel);
		Assert.Equal(2.6f, GameManager.Instance.tower1Range, 3);
		Assert.Equal(26, GameManager.Instance.tower1Level);
	}

	[Fact]
	public void AnUpgradeTheGoldDoesNotCoverIsNotBought()
	{
		Play.Field();
		Play.Build(1, "TowerSlot_01");
		Play.Tap("UIManager.clickedTowersButton");
		Play.Wait(0.1f);
		Play.Tap("TowerManager.clickedx100Button");
		Play.Tap("UpgradeButtonClicked.buttonClicked");
		// After building only 25 gold is left, which does not cover 100 levels, so level and gold
		// stay.
		Assert.Equal(1, GameManager.Instance.tower1Level);
		Assert.Equal(25, GameManager.Instance.goldAmt);
	}

	[Theory]
	[InlineData("Blessed", 1)]
	[InlineData("Striker", 2)]
	[InlineData("Loner", 3)]
	[InlineData("Shaman", 4)]
	[InlineData("Milestone", 5)]
	[InlineData("Master", 6)]
	[InlineData("Supporter", 7)]
	[InlineData("Alchemist", 8)]
	[InlineData("Mentor", 9)]
	public void EachTraitAddsTheFigureItsDescriptionStates(string trait, int which)
	{
		Play.Field();
		GameManager g = GameManager.Instance;
		g.tower5PassiveSkillTitle = trait;
		TowerManager.Instance.levelUpPassive(5);
		// which picks the same slot in both arrays, and slot 0 is unused so it counts from 1:
		// Blessed 3.5 crit chance, Striker 2.75 crit damage, Loner 2 and Shaman 20 for tower 5,
		// Milestone 8.5, Master 41, Supporter 0.25 to all towers, Alchemist 0.15 gold, Mentor 5
		// mana to all towers.
		float[] expected = { 0, 3.5f, 2.75f, 2, 20, 8.5f, 41, 0.25f, 0.15f, 5 };
		float[] actual = { 0, g.tower5CritChance, g.tower5CritDamage, g.passiveTower5Dmg, g.passiveTower5Mana, g.passiveTower5MilestoneBonus,
			g.passiveTower5MasterBonus, g.passiveAllTowerDmg, g.passiveGoldBonus, g.passiveAllTowerMana };
		Assert.Equal(expected[which], actual[which], 3);
		Assert.Equal(1, g.tower5PassiveLevel);
	}

	[Theory]
	[InlineData(2, "Milestone")]
	[InlineData(18, "Master")]
	[InlineData(38, "Master")]
	[InlineData(118, "Milestone")]
	public void TheNextTraitIsAMasterAtEvery500LevelsAndAMilestoneAtEvery100(int passiveLevel, string next)
	{
		Play.Field();
		GameManager.Instance.tower2PassiveLevel = passiveLevel;
		// The trait that comes next depends on the passive level reached, and the one after a
		// Master or Milestone is always an ordinary trait.
		TowerManager.Instance.levelUpPassive(2);
		Assert.Equal(next, GameManager.Instance.tower2PassiveSkillTitle);
		TowerManager.Instance.levelUpPassive(2);
		Assert.DoesNotContain(GameManager.Instance.tower2PassiveSkillTitle, new[] { "Master", "Milestone" });
	}

	[Fact]
	public void AMovedTowerStandsOnItsNewSlotAndMovesAgainOnlyAfter15Seconds()
	{
		Play.Field();
		Play.Build(1, "TowerSlot_03");
		double gold = GameManager.Instance.goldAmt;
		Play.Tap("TowerManager.towerClicked Knight");
		Play.Tap("TowerManager.moveTower");
		Play.Tap("TowerManager.slotClicked TowerSlot_07");
		// Moving tower 1 from slot 3 to slot 7 is free, updates both spots and places the tower on
		// the new slot.
		Play.Tap("TowerManager.confirmPlacementClicked");
		Assert.Equal(0, GameManager.Instance.towerAtSpot3);
		Assert.Equal(1, GameManager.Instance.towerAtSpot7);
		Assert.Equal(Engine.Find("TowerSlot_07").transform.position, TowerManager.Instance.towers[1].transform.position);
		Assert.Equal(gold, GameManager.Instance.goldAmt);

		Play.Tap("TowerManager.towerClicked Knight");
		// Right after a move, a second move does not show slot 3; after 15 seconds it does.
		Play.Tap("TowerManager.moveTower");
		Assert.False(Engine.Find("TowerSlot_03").activeSelf);
		Play.Wait(15);
		Play.Tap("TowerManager.moveTower");
		Assert.True(Engine.Find("TowerSlot_03").activeSelf);
	}

	[Fact]
	public void ASkillSpendsManaIsActiveForItsTimeThenCoolsDown()
	{
		Play.Field();
		Play.Build(1, "TowerSlot_01");
		Play.Tap("TowerManager.towerClicked Knight");
		Play.Tap("TowerManager.skill1Clicked");
		ActiveSkill skill = TowerManager.Instance.skill1Knight;
		Assert.Equal(TowerManager.Instance.getTowerMaxMana(1) - TowerManager.Instance.getSkillManaCost1(1), GameManager.Instance.tower1CurrentMana);
		Assert.True(skill.isActive);
		// The skill takes its mana cost from full mana and sets a 45-second cooldown; its time
		// left is the active time less the one frame already run.
		Assert.Equal(TowerManager.Instance.getSkill1TimeActive(1) - Time.deltaTime, skill.timeActive, 3);
		Assert.Equal(45, skill.cooldown);

		Enemy enemy = Play.Enemy(5, 0);
		double health = enemy.health;
		// While the Knight's skill is active, a 2-damage Turret hit takes 3 health.
		enemy.TakeDamage(2, TowerType.Turret);
		Assert.Equal(health - 3, enemy.health);

		// Once the active time is over the skill ends and its cooldown runs; a tap during the
		// cooldown spends no mana.
		Play.Wait(skill.timeActive + 0.1f);
		Assert.False(skill.isActive);
		Assert.True(skill.cooldown < 45);
		Play.Tap("TowerManager.towerClicked Knight");
		int mana = GameManager.Instance.tower1CurrentMana;
		Play.Tap("TowerManager.skill1Clicked");
		Assert.Equal(mana, GameManager.Instance.tower1CurrentMana);
	}

	[Fact]
	public void TheSkillBarFiresOnTheSecondTap()
	{
		Play.Field();
		Play.Build(1, "TowerSlot_01");
		Play.Tap("UIManager.clickedSkillMenuButton");
		Play.Wait(0.1f);
		// The first tap on the skill bar only shows the description, and the second fires the
		// Knight's skill.
		Play.Tap("SkillMenuBar.clickedSkill");
		Assert.True(SkillMenuBar.Instance.descPanel.activeSelf);
		Assert.False(TowerManager.Instance.skill1Knight.isActive);
		Play.Tap("SkillMenuBar.clickedSkill");
		Assert.True(TowerManager.Instance.skill1Knight.isActive);
	}

	[Theory]
	[InlineData(0, 10)]
	[InlineData(10, 5)]
	public void ManaComesBackOnePointEveryTenSecondsLessHalfASecondAnInvigorateLevel(int invigorate, float seconds)
	{
		Play.Field(() =>
		{
			PlayerPrefs.SetInt("bpInvigorateLevel", invigorate);
		});
		Play.Build(1, "TowerSlot_01");
		GameManager.Instance.tower1CurrentMana = 0;
		Play.Wait(seconds - 0.5f);
		Assert.Equal(0, GameManager.Instance.tower1CurrentMana);
		Play.Wait(0.6f);
		Assert.Equal(1, GameManager.Instance.tower1CurrentMana);
	}
}
