/*
 * Exercises equipment, auras, blueprints and the skill tree through the taps a player makes, with
 * currencies saved before start. Costs and rewards are checked on GameManager fields. For
 * blueprints, the level is read from a GameManager field whose name is only known at run time, by
 * reflection.
 */
using UnityEngine;
using Xunit;

public class ItemTests
{
	/// <summary>
	/// Opens the items screen, switches to the menu named by its UIManager handler, then lets 1.1
	/// seconds pass before the caller acts.
	/// </summary>
	static void openItems(string menu)
	{
		Play.Tap("UIManager.clickedItemsButton");
		Play.Tap("UIManager." + menu);
		Play.Wait(1.1f);
	}

	[Fact]
	public void KillsBringEquipmentThatIsKeptThenUpgradedWithScraps()
	{
		Play.Field(() =>
		{
			// The saved 100 kills for tower 1 are what make equipment collectable; the 5 scraps
			// pay for the upgrade later.
			PlayerPrefs.SetInt("Tower 1 Kills", 100);
			PlayerPrefs.SetInt("Scraps", 5);
		});
		Play.Build(1, "TowerSlot_01");
		openItems("menuEquipment");
		Play.Tap("EquipCollectButton.buttonClicked");
		Assert.True(EquipmentManager.Instance.equipClaimMenu.activeSelf);
		// Keeping the new item gives tower 1 its equipment, records its name and sets the
		// equipment tier to 2; scraps stay at 5, so collecting is free.
		Play.Tap("EquipmentManager.keepNewClicked");

		Equipment equip = EquipmentManager.Instance.tower1Equip;
		Assert.NotEqual("Nothing", equip.title);
		Assert.Equal(equip.title, GameManager.Instance.tower1EquipName);
		Assert.Equal(2, GameManager.Instance.tower1AtEquipTier);
		Assert.Equal(5, GameManager.Instance.scrapsAmt);

		Play.Wait(1.1f);
		// One upgrade tap takes the item to level 1 for one scrap, 5 to 4.
		Play.Tap("EquipUpgradeButton.buttonClicked");
		Assert.Equal(1, GameManager.Instance.tower1EquipLevel);
		Assert.Equal(1, equip.level);
		Assert.Equal(4, GameManager.Instance.scrapsAmt);
	}

	[Fact]
	public void AnItemsStatsApplyToTheTowerAndItsUpgradeCostGrowsWithItsLevel()
	{
		Play.Field(() =>
		{
			// A saved Rare Faithkeeper at tier 2 and level 2, with 10000 damage so the ratio below
			// is measured on a large number.
			PlayerPrefs.SetString("Tower 1 Equip Name", "Faithkeeper");
			PlayerPrefs.SetString("Tower 1 Equip Rarity", "Rare");
			PlayerPrefs.SetInt("Tower 1 Equip Tier", 2);
			PlayerPrefs.SetInt("Tower 1 Equip Level", 2);
			PlayerPrefs.SetString("Tower 1 Damage", "10000");
			PlayerPrefs.SetInt("Scraps", 10);
		});
		Equipment equip = EquipmentManager.Instance.tower1Equip;
		double withItem = TowerManager.Instance.getTowerDmg(1);
		float bonus = equip.baseDmg;
		Assert.True(bonus > 0);
		equip.baseDmg = 0;
		// Damage with the item divided by damage with baseDmg zeroed must be 1 + baseDmg to two
		// places, so baseDmg works as a fractional bonus: a baseDmg of 0.2 gives a ratio of 1.2.
		Assert.Equal(1 + bonus, withItem / TowerManager.Instance.getTowerDmg(1), 2);

		// The upgrade from level 2 costs 5 of the 10 scraps, against 1 scrap for the first test's
		// first upgrade, and raises baseDmg past its old value.
		EquipmentManager.Instance.upgradeEquipClicked("1");
		Assert.Equal(5, GameManager.Instance.scrapsAmt);
		Assert.True(EquipmentManager.Instance.tower1Equip.baseDmg > bonus);
	}

	[Fact]
	public void PassingWaveTenGivesAnAuraWhenTheAurasOpen()
	{
		// A saved highest wave of 10 lights the aura notice after a second.
		Play.Field(() => PlayerPrefs.SetInt("Highest Wave", 10));
		Play.Wait(1.1f);
		Assert.True(AuraTableManager.Instance.notifAura1.activeSelf);
		openItems("menuAuras");
		GameManager g = GameManager.Instance;
		// Opening the aura menu grants exactly one level across all nine auras and moves
		// auraOnLevel to 2.
		Assert.Equal(1, g.aura1Level + g.aura2Level + g.aura3Level + g.aura4Level + g.aura5Level + g.aura6Level + g.aura7Level + g.aura8Level + g.aura9Level);
		Assert.Equal(2, g.auraOnLevel);
		Assert.False(AuraTableManager.Instance.newAuraAvailable);

		// newAuraAvailable was cleared, so opening the menu again grants nothing and auraOnLevel
		// stays 2.
		Play.Tap("UIManager.menuAuras");
		Assert.Equal(2, g.auraOnLevel);
	}

	[Fact]
	public void ABlueprintIsBoughtWithGemsKeptAndUpgraded()
	{
		Play.Field(() => PlayerPrefs.SetInt("Gems", 200));
		openItems("menuBlueprints");
		Play.Tap("BlueprintTableManager.newBlueprintButtonClicked");
		// A new blueprint costs 25 gems, 200 to 175.
		Assert.Equal(175, GameManager.Instance.gemsAmt);
		string name = AuraTableManager.Instance.newBpName;
		Play.Tap("AuraTableManager.keepBlueprintClicked");
		// The blueprint's name is also the GameManager field that holds its level: 1 once kept, 2
		// after one upgrade.
		Assert.Equal(1, (int)typeof(GameManager).GetField(name).GetValue(GameManager.Instance));
		Assert.Equal(2, GameManager.Instance.bpOnLevel);

		Play.Wait(1.1f);
		Assert.Single(BlueprintTableManager.Instance.blueprintTableList);
		Play.Tap("BlueprintUpgradeButton.buttonClicked");
		Assert.Equal(2, (int)typeof(GameManager).GetField(name).GetValue(GameManager.Instance));
		// The upgrade is paid in gems.
		Assert.True(GameManager.Instance.gemsAmt < 175);
	}

	[Fact]
	public void ABlueprintTheGemsDoNotCoverIsNotSoldAndASoldOneGivesBackThreeQuarters()
	{
		Play.Field(() => PlayerPrefs.SetInt("Gems", 20));
		openItems("menuBlueprints");
		Play.Tap("BlueprintTableManager.newBlueprintButtonClicked");
		// 20 gems do not cover the 25-gem blueprint, so nothing is spent.
		Assert.Equal(20, GameManager.Instance.gemsAmt);

		GameManager.Instance.gemsAmt = 25;
		Play.Wait(1.1f);
		Play.Tap("BlueprintTableManager.newBlueprintButtonClicked");
		Play.Tap("AuraTableManager.sellBlueprintClicked");
		// At 25 gems it is bought, leaving 0, and selling returns three quarters of 25, which is
		// 18.75, kept as 18; bpOnLevel stays 1 because nothing was kept.
		Assert.Equal(18, GameManager.Instance.gemsAmt);
		Assert.Equal(1, GameManager.Instance.bpOnLevel);
	}

	[Fact]
	public void ASkillTreeNodeCostsItsNewLevelInOrbsAndRaisesTheTowersDamage()
	{
		// Each level costs its own number in orbs, 1 then 2, so two taps spend all 3 orbs.
		Play.Field(() => PlayerPrefs.SetInt("Orbs", 3));
		double damage = TowerManager.Instance.getTowerDmg(1);
		Play.Tap("UIManager.clickedSkillTreeButton");
		Play.Tap("SkillTreeManager.clickedSkillTreeButton Normal1");
		Play.Tap("SkillTreeManager.clickedUpgButton");
		Play.Tap("SkillTreeManager.clickedUpgButton");
		Assert.Equal(2, GameManager.Instance.treeNormal1);
		Assert.Equal(0, GameManager.Instance.orbsAmt);
		// Two levels of Normal1 raise tower 1's damage by half.
		Assert.Equal(1.5, TowerManager.Instance.getTowerDmg(1) / damage, 2);

		// A third tap with 0 orbs changes nothing.
		Play.Tap("SkillTreeManager.clickedUpgButton");
		Assert.Equal(2, GameManager.Instance.treeNormal1);
		Assert.Equal(0, GameManager.Instance.orbsAmt);
	}
}
