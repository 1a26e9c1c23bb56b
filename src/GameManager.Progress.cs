/*
 * Drives a run's progression: per-wave growth of enemy HP and gold, the gold each kill drops, the
 * prestige reset with its gem and orb rewards, rolling of missions, a migration step for older
 * saves and a penalty path. updateForNextWave and doPrestige grow the shared enemyBaseHp and
 * enemyBaseGold with the same multiplier table, and doPrestige replays that table from wave 2 so a
 * restart lands on the values continuous play would give. getEnemyGoldDrop turns enemyBaseGold
 * into one enemy's drop; spawnCoinDrop builds on it per kill and doPrestige uses it for starting
 * gold. doPrestige and punishCheaters change state and then call saveOldData.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System;
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public partial class GameManager : MonoBehaviour {
	
	
	/// <summary>
	/// Brings an older save in line with current rules: clears the rate-me flag, calls
	/// refreshEnemyHP, clamps startingWave and every milestone bonus, and rolls missions 5 and 6
	/// with the same code setNewMissions uses.
	/// </summary>
	public void loadV2()
	{
		// Marks this save as migrated: loadOldData calls this only while hasV2 is not "X".
		hasV2 = "X";
		
		
		showRateMePanel = 0;
		
		refreshEnemyHP();
				
		
		
		// Only values above the cap change; a saved startingWave of 40 becomes 25, while 10 stays
		// 10.
		if (startingWave > 25)
		{
			startingWave = 25;
		}
		// Each of the twenty milestone bonuses is capped at 30 independently; doPrestige later
		// resets them all to 1.
		if (passiveTower1MilestoneBonus > 30f)
		{
			passiveTower1MilestoneBonus = 30f;
		}
		if (passiveTower2MilestoneBonus > 30f)
		{
			passiveTower2MilestoneBonus = 30f;
		}
		if (passiveTower3MilestoneBonus > 30f)
		{
			passiveTower3MilestoneBonus = 30f;
		}
		if (passiveTower4MilestoneBonus > 30f)
		{
			passiveTower4MilestoneBonus = 30f;
		}
		if (passiveTower5MilestoneBonus > 30f)
		{
			passiveTower5MilestoneBonus = 30f;
		}
		if (passiveTower6MilestoneBonus > 30f)
		{
			passiveTower6MilestoneBonus =30f;
		}
		if (passiveTower7MilestoneBonus > 30f)
		{
			passiveTower7MilestoneBonus = 30f;
		}
		if (passiveTower8MilestoneBonus > 30f)
		{
			passiveTower8MilestoneBonus = 30f;
		}
		if (passiveTower9MilestoneBonus > 30f)
		{
			passiveTower9MilestoneBonus = 30f;
		}
		if (passiveTower10MilestoneBonus > 30f)
		{
			passiveTower10MilestoneBonus = 30f;
		}
		if (passiveTower11MilestoneBonus > 30f)
		{
			passiveTower11MilestoneBonus = 30f;
		}
		if (passiveTower12MilestoneBonus > 30f)
		{
			passiveTower12MilestoneBonus = 30f;
		}
		if (passiveTower13MilestoneBonus > 30f)
		{
			passiveTower13MilestoneBonus = 30f;
		}
		if (passiveTower14MilestoneBonus > 30f)
		{
			passiveTower14MilestoneBonus = 30f;
		}
		if (passiveTower15MilestoneBonus > 30f)
		{
			passiveTower15MilestoneBonus = 30f;
		}
		if (passiveTower16MilestoneBonus > 30f)
		{
			passiveTower16MilestoneBonus = 30f;
		}
		if (passiveTower17MilestoneBonus > 30f)
		{
			passiveTower17MilestoneBonus = 30f;
		}
		if (passiveTower18MilestoneBonus > 30f)
		{
			passiveTower18MilestoneBonus = 30f;
		}
		if (passiveTower19MilestoneBonus > 30f)
		{
			passiveTower19MilestoneBonus = 30f;
		}
		if (passiveTower20MilestoneBonus > 30f)
		{
			passiveTower20MilestoneBonus = 30f;
		}
		
		
		
		
		int ranMission5;
		// Random.Range with int arguments excludes the upper bound, so this yields only 1 or 2 and
		// one of the two branches always sets the title.
		ranMission5 = UnityEngine.Random.Range(1, 3);
		if (ranMission5 == 1)
		{
			mission5Title = "waves";
			// Target of 750 to 999; progress is kept in mission5Value1, cleared below.
			mission5Value2 = UnityEngine.Random.Range(750, 1000);
		}
		else if (ranMission5 == 2)
		{
			mission5Title = "enemies";
			mission5Value2 = UnityEngine.Random.Range(5000, 7500);
		} 

		mission5Value1 = 0;
		// Reward of 40 to 69, so missions 5 and 6 pay more than the 15 to 29 of missions 1 to 4.
		mission5Reward = UnityEngine.Random.Range(40, 70);
		
		
		mission5Completed = 0;
		
		int ranMission6;
		// Also yields only 1 or 2, so mission 6 always gets a title.
		ranMission6 = UnityEngine.Random.Range(1, 3);
		if (ranMission6 == 1)
		{
			mission6Title = "prestige";
			mission6Value2 = UnityEngine.Random.Range(7, 10);
		}
		else if (ranMission6 == 2)
		{
			mission6Title = "equipment";
			mission6Value2 = UnityEngine.Random.Range(20, 30);
		} 

		mission6Value1 = 0;
		mission6Reward = UnityEngine.Random.Range(40, 70);
		
		
		mission6Completed = 0;
		
		
	}

	/// <summary>
	/// Penalty path: gold drops to 50, gems are halved, the daily streak restarts from now, and the
	/// panel flag is raised; saveOldData runs last so all of these changes are written together.
	/// </summary>
	public void punishCheaters()
	{
		goldAmt = 50;
		gemsAmt = gemsAmt / 2;
		lastDailyDate = Convert.ToString(DateTime.Now);
		consecDaysPlayed = 0;
		showCheaterPanel = 1;
		
		saveOldData();
	}
	
	/// <summary>
	/// Sums one count per wave below onWaveNum, then converts it with getGemsAmount. The per-wave
	/// count starts at 1 and grows after wave 50 and every 25 waves after that, alternately by 1
	/// and by 2, giving steps 1, 2, 4, 5, 7 and so on. For onWaveNum 53, waves 1 to 50 add 1 each
	/// and waves 51 and 52 add 2 each, so newAmt is 54. With onWaveNum 1 or less the loop does not
	/// run and newAmt stays 0.
	/// </summary>
	public int getPrestigeGemsAmt(int onWaveNum)
	{
		int newAmt = 0;
		
	
		// The first increase happens after wave 50 is counted, so wave 50 itself still adds the
		// old amount.
		int nextBonusWave = 50;
		int amountToAdd = 1;
		bool addTwoNext = false;
		
		for (int i=1;i < onWaveNum;i++)
		{
			newAmt = newAmt + amountToAdd;
			// Increases are staggered: at 50 the step becomes 2, at 75 it becomes 4, at 100 it
			// becomes 5, at 125 it becomes 7.
			if (i >= nextBonusWave)
			{
				if (addTwoNext)
				{
					amountToAdd = amountToAdd + 2;
					addTwoNext = false;
				}
				else
				{
					amountToAdd = amountToAdd + 1;
					addTwoNext = true;
				}
				nextBonusWave = nextBonusWave + 25;
			}
			// Stops counting once the converted amount plus current gems would reach
			// 2,000,000,000, so the loop does not keep growing newAmt past what can be awarded.
			if (gemsAmt + getGemsAmount(newAmt) >= 2000000000)
			{
				break;
			}
		}
		
		int gemsTotal = getGemsAmount(newAmt);
		// Trims the award so gemsAmt plus the result never exceeds 2,000,000,000; with gemsAmt at
		// 1,999,999,990 at most 10 is returned.
		if (gemsTotal >= 2000000000 - gemsAmt)
		{
			gemsTotal = 2000000000 - gemsAmt;
		}
		return gemsTotal;
		
	}
	
	/// <summary>
	/// Resets the run for a prestige. Rewards and aura level are computed from the current
	/// waveNumber before it is replaced, enemy stats are rebuilt for the new starting wave, all
	/// per-tower progress is restored to base values, the state is saved, and only then does the
	/// white fade begin.
	/// </summary>
	public void doPrestige()
	{
		// Stores the current time in timeAwayTime; Convert.ToString uses the current culture's
		// date format.
		timeAwayTime = Convert.ToString(DateTime.Now);
		
		achPrestiges++;
		// Prestige missions count progress here, in mission2 and mission6, both of which
		// setNewMissions can roll as "prestige".
		if (Instance.mission2Title == "prestige")
		{
			Instance.mission2Value1++;
		}
		if (Instance.mission6Title == "prestige")
		{
			Instance.mission6Value1++;
		}
		
		// Shows the rate-me panel on every second prestige (2, 4, 6 and so on) while the player
		// has not rated.
		if (achPrestiges % 2 == 0 && hasRatedYet == 0)
		{
			showRateMePanel = 1;
		}
		
		
		// Integer division: leaving at wave 46 gives (45)/15 = 3, and any wave from 1 to 15 gives
		// 0.
		prestigeAuraLevel = (Instance.waveNumber - 1) / 15;
		mapToUse++;
		// Cycles the map through 1 to 5 and back to 1.
		if (mapToUse > 5)
		{
			mapToUse = 1;
		}
		// These four lines must stay before waveNumber is reassigned below. getPrestigeGemsAmt is
		// called twice, but gemsAmt does not change between the calls, so both return the same
		// amount.
		totalGemsEarned = totalGemsEarned + getPrestigeGemsAmt(waveNumber);
		totalOrbsEarned = totalOrbsEarned + getOrbsAmount(waveNumber);
		gemsAmt = gemsAmt + getPrestigeGemsAmt(waveNumber);
		orbsAmt = orbsAmt + getOrbsAmount(waveNumber);
		
		float currPrestigeWave;
		// Keeps a fraction of the waves reached: 10 percent plus 1 percent per
		// bpPreservationLevel. From wave 101 with level 0 this is 100 × 0.1 = 10, and the cast
		// below truncates any fraction.
		currPrestigeWave = ((waveNumber - 1) * (0.1f + (0.01f * bpPreservationLevel)));
		
		int intPrestigeWave =  (int)currPrestigeWave;
		
		// With the reset toggle on the run restarts at wave 1, and the replay loop below does not
		// run.
		if (UIManager.Instance.prestigeResetToggle.isOn)
		{
			intPrestigeWave = 1;
		}
		waveNumber = intPrestigeWave;
		startingWave = intPrestigeWave - 1;
		
		// Wave 1 values; the loop then applies the growth for each wave from 2 up to the new wave.
		enemyBaseHp = 10;
		enemyBaseGold = 1;
		
		// Same tiers as updateForNextWave: ×1.5 up to wave 5, ×1.25 to 20, ×1.19 to 50, ×1.17 to
		// 175, ×1.15 to 400, ×1.14 beyond, with every 25th wave above 50 taking a larger jump.
		for (int i=2;i <= intPrestigeWave;i++)
		{
			float multiply = 0f;
			if (i > 400)
			{
				multiply = 1.14f;
				if (i % 25 == 0)
				{
					multiply = 1.6f;
				}
			}
			else if (i > 175)
			{
				multiply = 1.15f;
				if (i % 25 == 0)
				{
					multiply = 1.7f;
				}
			}
			else if (i > 50)
			{
				multiply = 1.17f;
				if (i % 25 == 0)
				{
					multiply = 1.85f;
				}
			}
			else if (i > 20)
			{
				multiply = 1.19f;
			}
			else if (i > 5)
			{
				multiply = 1.25f;
			}
			else
			{
				multiply = 1.5f;
			}
			
			// Math.Round rounds halves to even: for waves 2 to 5 HP goes 15, 22.5 to 22, 33, 49.5
			// to 50.
			enemyBaseHp = enemyBaseHp * multiply;
			enemyBaseHp = Math.Round(enemyBaseHp, 0);
			
			double newGoldAmount;
			// Gold grows 13 percent per wave but always by at least 1: from 1, 1.13 rounds to 1 so
			// it becomes 2, then 3, then 4, then 4.52 rounds to 5.
			newGoldAmount = enemyBaseGold * 1.13;
			newGoldAmount = Math.Round(newGoldAmount, 0);
			
			if (newGoldAmount > enemyBaseGold)
			{
				enemyBaseGold = newGoldAmount;
			}
			else
			{
				enemyBaseGold = enemyBaseGold + 1;
			}
		}
		
		// Starting gold is 50 plus 25 enemy drops at the new wave. It is computed before
		// passiveGoldBonus and the tower tiers are cleared below, so the old run's gold bonuses
		// still count toward it.
		goldAmt = 50 + (25 * getEnemyGoldDrop());
		totalGoldEarned = totalGoldEarned + goldAmt;
		
		// From here every tower goes back to its starting state; each stat is listed per tower.
		currentTier = 1;
		tower1AtEquipTier = 1;
		tower2AtEquipTier = 1;
		tower3AtEquipTier = 1;
		tower4AtEquipTier = 1;
		tower5AtEquipTier = 1;
		tower6AtEquipTier = 1;
		tower7AtEquipTier = 1;
		tower8AtEquipTier = 1;
		tower9AtEquipTier = 1;
		tower10AtEquipTier = 1;
		tower11AtEquipTier = 1;
		tower12AtEquipTier = 1;
		tower13AtEquipTier = 1;
		tower14AtEquipTier = 1;
		tower15AtEquipTier = 1;
		tower16AtEquipTier = 1;
		tower17AtEquipTier = 1;
		tower18AtEquipTier = 1;
		tower19AtEquipTier = 1;
		tower20AtEquipTier = 1;
		
		passiveGoldBonus = 0f;
		passiveAllTowerDmg = 0f;
		passiveTower1Dmg = 0f;
		passiveTower2Dmg = 0f;
		passiveTower3Dmg = 0f;
		passiveTower4Dmg = 0f;
		passiveTower5Dmg = 0f;
		passiveTower6Dmg = 0f;
		passiveTower7Dmg = 0f;
		passiveTower8Dmg = 0f;
		passiveTower9Dmg = 0f;
		passiveTower10Dmg = 0f;
		passiveTower11Dmg = 0f;
		passiveTower12Dmg = 0f;
		passiveTower13Dmg = 0f;
		passiveTower14Dmg = 0f;
		passiveTower15Dmg = 0f;
		passiveTower16Dmg= 0f;
		passiveTower17Dmg = 0f;
		passiveTower18Dmg = 0f;
		passiveTower19Dmg = 0f;
		passiveTower20Dmg = 0f;
		passiveAllTowerMana = 0;
		passiveTower1Mana = 0;
		passiveTower2Mana = 0;
		passiveTower3Mana = 0;
		passiveTower4Mana = 0;
		passiveTower5Mana = 0;
		passiveTower6Mana = 0;
		passiveTower7Mana = 0;
		passiveTower8Mana = 0;
		passiveTower9Mana = 0;
		passiveTower10Mana = 0;
		passiveTower11Mana = 0;
		passiveTower12Mana = 0;
		passiveTower13Mana = 0;
		passiveTower14Mana = 0;
		passiveTower15Mana = 0;
		passiveTower16Mana = 0;
		passiveTower17Mana = 0;
		passiveTower18Mana = 0;
		passiveTower19Mana = 0;
		passiveTower20Mana = 0;
		// Milestone bonuses return to 1 rather than 0.
		passiveTower1MilestoneBonus = 1f;
		passiveTower2MilestoneBonus = 1f;
		passiveTower3MilestoneBonus = 1f;
		passiveTower4MilestoneBonus = 1f;
		passiveTower5MilestoneBonus = 1f;
		passiveTower6MilestoneBonus = 1f;
		passiveTower7MilestoneBonus = 1f;
		passiveTower8MilestoneBonus = 1f;
		passiveTower9MilestoneBonus = 1f;
		passiveTower10MilestoneBonus = 1f;
		passiveTower11MilestoneBonus = 1f;
		passiveTower12MilestoneBonus = 1f;
		passiveTower13MilestoneBonus = 1f;
		passiveTower14MilestoneBonus = 1f;
		passiveTower15MilestoneBonus = 1f;
		passiveTower16MilestoneBonus = 1f;
		passiveTower17MilestoneBonus = 1f;
		passiveTower18MilestoneBonus = 1f;
		passiveTower19MilestoneBonus = 1f;
		passiveTower20MilestoneBonus = 1f;
		passiveTower1MasterBonus = 1;
		passiveTower2MasterBonus = 1;
		passiveTower3MasterBonus = 1;
		passiveTower4MasterBonus = 1;
		passiveTower5MasterBonus = 1;
		passiveTower6MasterBonus = 1;
		passiveTower7MasterBonus = 1;
		passiveTower8MasterBonus = 1;
		passiveTower9MasterBonus = 1;
		passiveTower10MasterBonus = 1;
		passiveTower11MasterBonus = 1;
		passiveTower12MasterBonus = 1;
		passiveTower13MasterBonus = 1;
		passiveTower14MasterBonus = 1;
		passiveTower15MasterBonus = 1;
		passiveTower16MasterBonus = 1;
		passiveTower17MasterBonus = 1;
		passiveTower18MasterBonus = 1;
		passiveTower19MasterBonus = 1;
		passiveTower20MasterBonus = 1;
		
		
		// Passive levels are cleared; the passive skill itself is re-rolled per tower below.
		tower1PassiveLevel = 0;
		tower2PassiveLevel = 0;
		tower3PassiveLevel = 0;
		tower4PassiveLevel = 0;
		tower5PassiveLevel = 0;
		tower6PassiveLevel = 0;
		tower7PassiveLevel = 0;
		tower8PassiveLevel = 0;
		tower9PassiveLevel = 0;
		tower10PassiveLevel = 0;
		tower11PassiveLevel = 0;
		tower12PassiveLevel = 0;
		tower13PassiveLevel = 0;
		tower14PassiveLevel = 0;
		tower15PassiveLevel = 0;
		tower16PassiveLevel = 0;
		tower17PassiveLevel = 0;
		tower18PassiveLevel = 0;
		tower19PassiveLevel = 0;
		tower20PassiveLevel = 0;
		
		// Base values per tower: tier 0, no kills or mana, base damage and cost, crit chance 1,
		// crit damage 2, and a range that differs by tower.
		tower1Tier = 0;
		tower1Level = 0;
		tower1Bonus = 0;
		tower1Kills = 0;
		tower1BaseDmg = 8;
		tower1BaseCost = 25;
		tower1CurrentMana = 0;
		// Each tower gets its own getRandomPassiveSkill call, so the twenty towers can end up with
		// different skills after every prestige.
		tower1PassiveSkillTitle = getRandomPassiveSkill();
		tower1CritChance = 1f;
		tower1CritDamage = 2f;
		tower1Range = 2.5f;
		
		tower2Tier = 0;
		tower2Level = 0;
		tower2Bonus = 0;
		tower2Kills = 0;
		tower2BaseDmg = 10;
		tower2BaseCost = 27;
		tower2CurrentMana = 0;
		tower2PassiveSkillTitle = getRandomPassiveSkill();
		tower2CritChance = 1f;
		tower2CritDamage = 2f;
		tower2Range = 2f;
		
		tower3Tier = 0;
		tower3Level = 0;
		tower3Bonus = 0;
		tower3Kills = 0;
		tower3BaseDmg = 3;
		tower3BaseCost = 30;
		tower3CurrentMana = 0;
		tower3PassiveSkillTitle = getRandomPassiveSkill();
		tower3CritChance = 1f;
		tower3CritDamage = 2f;
		tower3Range = 1.5f;
		
		tower4Tier = 0;
		tower4Level = 0;
		tower4Bonus = 0;
		tower4Kills = 0;
		tower4BaseDmg = 15;
		tower4BaseCost = 32;
		tower4CurrentMana = 0;
		tower4PassiveSkillTitle = getRandomPassiveSkill();
		tower4CritChance = 1f;
		tower4CritDamage = 2f;
		tower4Range = 2f;
		
		tower5Tier = 0;
		tower5Level = 0;
		tower5Bonus = 0;
		tower5Kills = 0;
		tower5BaseDmg = 11;
		tower5BaseCost = 35;
		tower5CurrentMana = 0;
		tower5PassiveSkillTitle = getRandomPassiveSkill();
		tower5CritChance = 1f;
		tower5CritDamage = 2f;
		tower5Range = 2.5f;
		
		tower6Tier = 0;
		tower6Level = 0;
		tower6Bonus = 0;
		tower6Kills = 0;
		tower6BaseDmg = 10;
		tower6BaseCost = 37;
		tower6CurrentMana = 0;
		tower6PassiveSkillTitle = getRandomPassiveSkill();
		tower6CritChance = 1f;
		tower6CritDamage = 2f;
		tower6Range = 1.5f;
		
		tower7Tier = 0;
		tower7Level = 0;
		tower7Bonus = 0;
		tower7Kills = 0;
		tower7BaseDmg = 25;
		tower7BaseCost = 40;
		tower7CurrentMana = 0;
		tower7PassiveSkillTitle = getRandomPassiveSkill();
		tower7CritChance = 1f;
		tower7CritDamage = 2f;
		tower7Range = 4f;
		
		tower8Tier = 0;
		tower8Level = 0;
		tower8Bonus = 0;
		tower8Kills = 0;
		tower8BaseDmg = 13;
		tower8BaseCost = 50;
		tower8CurrentMana = 0;
		tower8PassiveSkillTitle = getRandomPassiveSkill();
		tower8CritChance = 1f;
		tower8CritDamage = 2f;
		tower8Range = 2.5f;
		
		tower9Tier = 0;
		tower9Level = 0;
		tower9Bonus = 0;
		tower9Kills = 0;
		tower9BaseDmg = 18;
		tower9BaseCost = 60;
		tower9CurrentMana = 0;
		tower9PassiveSkillTitle = getRandomPassiveSkill();
		tower9CritChance = 1f;
		tower9CritDamage = 2f;
		tower9Range = 2.25f;
		
		tower10Tier = 0;
		tower10Level = 0;
		tower10Bonus = 0;
		tower10Kills = 0;
		tower10BaseDmg = 11;
		tower10BaseCost = 65;
		tower10CurrentMana = 0;
		tower10PassiveSkillTitle = getRandomPassiveSkill();
		tower10CritChance = 1f;
		tower10CritDamage = 2f;
		tower10Range = 1.75f;
		
		tower11Tier = 0;
		tower11Level = 0;
		tower11Bonus = 0;
		tower11Kills = 0;
		tower11BaseDmg = 15;
		tower11BaseCost = 70;
		tower11CurrentMana = 0;
		tower11PassiveSkillTitle = getRandomPassiveSkill();
		tower11CritChance = 1f;
		tower11CritDamage = 2f;
		tower11Range = 2.5f;
		
		tower12Tier = 0;
		tower12Level = 0;
		tower12Bonus = 0;
		tower12Kills = 0;
		tower12BaseDmg = 20;
		tower12BaseCost = 75;
		tower12CurrentMana = 0;
		tower12PassiveSkillTitle = getRandomPassiveSkill();
		tower12CritChance = 1f;
		tower12CritDamage = 2f;
		tower12Range = 3.25f;
		
		tower13Tier = 0;
		tower13Level = 0;
		tower13Bonus = 0;
		tower13Kills = 0;
		tower13BaseDmg = 17;
		tower13BaseCost = 80;
		tower13CurrentMana = 0;
		tower13PassiveSkillTitle = getRandomPassiveSkill();
		tower13CritChance = 1f;
		tower13CritDamage = 2f;
		tower13Range = 2.25f;
		
		tower14Tier = 0;
		tower14Level = 0;
		tower14Bonus = 0;
		tower14Kills = 0;
		tower14BaseDmg = 12;
		tower14BaseCost = 85;
		tower14CurrentMana = 0;
		tower14PassiveSkillTitle = getRandomPassiveSkill();
		tower14CritChance = 1f;
		tower14CritDamage = 2f;
		tower14Range = 2f;
		
		tower15Tier = 0;
		tower15Level = 0;
		tower15Bonus = 0;
		tower15Kills = 0;
		tower15BaseDmg = 26;
		tower15BaseCost = 90;
		tower15CurrentMana = 0;
		tower15PassiveSkillTitle = getRandomPassiveSkill();
		tower15CritChance = 1f;
		tower15CritDamage = 2f;
		tower15Range = 3.5f;
		
		tower16Tier = 0;
		tower16Level = 0;
		tower16Bonus = 0;
		tower16Kills = 0;
		tower16BaseDmg = 16;
		tower16BaseCost = 95;
		tower16CurrentMana = 0;
		tower16PassiveSkillTitle = getRandomPassiveSkill();
		tower16CritChance = 1f;
		tower16CritDamage = 2f;
		tower16Range = 1.75f;
		
		tower17Tier = 0;
		tower17Level = 0;
		tower17Bonus = 0;
		tower17Kills = 0;
		tower17BaseDmg = 20;
		tower17BaseCost = 100;
		tower17CurrentMana = 0;
		tower17PassiveSkillTitle = getRandomPassiveSkill();
		tower17CritChance = 1f;
		tower17CritDamage = 2f;
		tower17Range = 2f;
		
		tower18Tier = 0;
		tower18Level = 0;
		tower18Bonus = 0;
		tower18Kills = 0;
		tower18BaseDmg = 24;
		tower18BaseCost = 105;
		tower18CurrentMana = 0;
		tower18PassiveSkillTitle = getRandomPassiveSkill();
		tower18CritChance = 1f;
		tower18CritDamage = 2f;
		tower18Range = 3f;
		
		tower19Tier = 0;
		tower19Level = 0;
		tower19Bonus = 0;
		tower19Kills = 0;
		tower19BaseDmg = 40;
		tower19BaseCost = 110;
		tower19CurrentMana = 0;
		tower19PassiveSkillTitle = getRandomPassiveSkill();
		tower19CritChance = 1f;
		tower19CritDamage = 2f;
		tower19Range = 3f;
		
		tower20Tier = 0;
		tower20Level = 0;
		tower20Bonus = 0;
		tower20Kills = 0;
		tower20BaseDmg = 30;
		tower20BaseCost = 115;
		tower20CurrentMana = 0;
		tower20PassiveSkillTitle = getRandomPassiveSkill();
		tower20CritChance = 1f;
		tower20CritDamage = 2f;
		tower20Range = 2.5f;
		
		// Initial damage values match the base damage set above for the same tower.
		tower1InitialDmg = 8;
		tower2InitialDmg = 10;
		tower3InitialDmg = 3;
		tower4InitialDmg = 15;
		tower5InitialDmg = 11;
		tower6InitialDmg = 10;
		tower7InitialDmg = 25;
		tower8InitialDmg = 13;
		tower9InitialDmg = 18;
		tower10InitialDmg = 11;
		tower11InitialDmg = 15;
		tower12InitialDmg = 20;
		tower13InitialDmg = 17;
		tower14InitialDmg = 12;
		tower15InitialDmg = 26;
		tower16InitialDmg = 16;
		tower17InitialDmg = 20;
		tower18InitialDmg = 24;
		tower19InitialDmg = 40;
		tower20InitialDmg = 30;
		
		
		// Every tower spot is set to 0.
		towerAtSpot1 = 0;
		towerAtSpot2 = 0;
		towerAtSpot3 = 0;
		towerAtSpot4 = 0;
		towerAtSpot5 = 0;
		towerAtSpot6 = 0;
		towerAtSpot7 = 0;
		towerAtSpot8 = 0;
		towerAtSpot9 = 0;
		towerAtSpot10 = 0;
		towerAtSpot11 = 0;
		towerAtSpot12 = 0;
		towerAtSpot13 = 0;
		towerAtSpot14 = 0;
		towerAtSpot15 = 0;
		towerAtSpot16 = 0;
		towerAtSpot17 = 0;
		towerAtSpot18 = 0;
		towerAtSpot19 = 0;
		towerAtSpot20 = 0;
		
		
		
		
		// Saves before the fade starts, so the reset state is on disk as soon as the transition
		// begins.
		saveOldData();
		
		PlayManager.Instance.whiteBg.SetActive(true);
		// Alpha is forced to 0 first so the crossfade starts from fully transparent even though
		// the object was just activated.
		PlayManager.Instance.whiteBg.GetComponent<UnityEngine.UI.Image>().canvasRenderer.SetAlpha(0f);
		// The last argument false means the fade follows scaled game time and lasts
		// prestigeFadeSecs.
		PlayManager.Instance.whiteBg.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1f, PlayManager.prestigeFadeSecs, false);
		PlayManager.Instance.prestigeTimer = 0.01f;
	}
	
	/// <summary>
	/// Rolls all six missions: each one gets a title, a target in Value2, progress Value1 reset to
	/// 0, a reward and a cleared completion flag.
	/// </summary>
	public void setNewMissions()
	{
		
		// In a custom .NET format "/" is the culture's date separator, so the stored text depends
		// on the device culture.
		missionOnDate = DateTime.Now.ToString("yyyy/MM/dd");
		

		int ranMission;
		// Yields 1, 2 or 3, one per branch below.
		ranMission = UnityEngine.Random.Range(1, 4);
		if (ranMission == 1)
		{
			mission1Title = "bosses";
			mission1Value2 = UnityEngine.Random.Range(50, 100);
		}
		else if (ranMission == 2)
		{
			mission1Title = "enemies";
			mission1Value2 = UnityEngine.Random.Range(500, 1000);
		} 
		else if (ranMission == 3)
		{
			mission1Title = "crits";
			// The crit target follows tower 1's crit chance plus aura3 (0.2 each) and Evil Eyes
			// (0.5 each), capped at 100.
			float currCrit = tower1CritChance;
			currCrit += 0.2f * Instance.aura3Level;
			currCrit += 0.5f * Instance.bpEvilEyesLevel;
			if (currCrit > 100f)
			{
				currCrit = 100f;
			}
			// The cast binds before the multiply, so the fraction is dropped first: 1 + 0.6 + 1.0
			// = 2.6 becomes 2, giving a target of 100.
			mission1Value2 = (int)currCrit * 50;
			
		}
		mission1Value1 = 0;
		mission1Reward = UnityEngine.Random.Range(15, 30);
		
		
		mission1Completed = 0;
		
		int ranMission2;
		ranMission2 = UnityEngine.Random.Range(1, 4);
		if (ranMission2 == 1)
		{
			mission2Title = "skills";
			mission2Value2 = UnityEngine.Random.Range(50, 100);
		}
		else if (ranMission2 == 2)
		{
			mission2Title = "chests";
			// Chest chance is truncated and capped at 100; a chance of 4.7 gives 4 and a target of
			// 100 chests.
			int currChestChance = (int)getChestChance();
			if (currChestChance > 100)
			{
				currChestChance = 100;
			}
			mission2Value2 = currChestChance * 25;
		}
		else if (ranMission2 == 3)
		{
			mission2Title = "prestige";
			// A fixed target of 2 prestiges; doPrestige counts them in mission2Value1.
			mission2Value2 = 2;
		}
		mission2Value1 = 0;
		mission2Reward = UnityEngine.Random.Range(15, 30);
		
		
		mission2Completed = 0;
		
		int ranMission3;
		// Yields 1 to 8, so one of eight tower names is always chosen.
		ranMission3 = UnityEngine.Random.Range(1, 9);
		if (ranMission3 == 1)
		{
			mission3Title = "Knight";
		}
		else if (ranMission3 == 2)
		{
			mission3Title = "Snowblower";
		}
		else if (ranMission3 == 3)
		{
			mission3Title = "Axe Thrower";
		} 
		else if (ranMission3 == 4)
		{
			mission3Title = "Giant";
		} 
		else if (ranMission3 == 5)
		{
			mission3Title = "Spider";
		} 
		else if (ranMission3 == 6)
		{
			mission3Title = "Turret";
		} 
		else if (ranMission3 == 7)
		{
			mission3Title = "Marine";
		} 
		else if (ranMission3 == 8)
		{
			mission3Title = "Minotaur";
		}
		mission3Value1 = 0;
		// Target of 200 to 399 for the chosen tower.
		mission3Value2 = UnityEngine.Random.Range(200, 400);
		mission3Reward = UnityEngine.Random.Range(15, 30);
		
		
		mission3Completed = 0;
		
		int ranMission4;
		ranMission4 = UnityEngine.Random.Range(1, 4);
		if (ranMission4 == 1)
		{
			mission4Title = "waves";
			mission4Value2 = UnityEngine.Random.Range(75, 125);
		}
		else if (ranMission4 == 2)
		{
			mission4Title = "equipment";
			mission4Value2 = UnityEngine.Random.Range(4, 8);
		}
		else if (ranMission4 == 3)
		{
			mission4Title = "towers";
			mission4Value2 = UnityEngine.Random.Range(100, 200);
		}
		mission4Value1 = 0;
		mission4Reward = UnityEngine.Random.Range(15, 30);
		
		
		mission4Completed = 0;
		
		// Missions 5 and 6 repeat the rolls loadV2 makes, with the same ranges and rewards.
		int ranMission5;
		ranMission5 = UnityEngine.Random.Range(1, 3);
		if (ranMission5 == 1)
		{
			mission5Title = "waves";
			mission5Value2 = UnityEngine.Random.Range(750, 1000);
		}
		else if (ranMission5 == 2)
		{
			mission5Title = "enemies";
			mission5Value2 = UnityEngine.Random.Range(5000, 7500);
		} 

		mission5Value1 = 0;
		mission5Reward = UnityEngine.Random.Range(40, 70);
		
		
		mission5Completed = 0;
		
		int ranMission6;
		ranMission6 = UnityEngine.Random.Range(1, 3);
		if (ranMission6 == 1)
		{
			mission6Title = "prestige";
			mission6Value2 = UnityEngine.Random.Range(7, 10);
		}
		else if (ranMission6 == 2)
		{
			mission6Title = "equipment";
			mission6Value2 = UnityEngine.Random.Range(20, 30);
		} 

		mission6Value1 = 0;
		mission6Reward = UnityEngine.Random.Range(40, 70);
		
		
		mission6Completed = 0;
	}
	
	
	/// <summary>
	/// Advances one wave. The highest-wave record is updated before the increment, so it records
	/// the wave just finished, and the aura check runs only when that record rises. Then the wave
	/// counters and wave missions advance and enemy HP and gold grow once for the new wave number.
	/// </summary>
	public void updateForNextWave()
	{
		if (waveNumber > achHighestWave)
		{
			achHighestWave = waveNumber;
			AuraTableManager.Instance.checkAuraAvailable();
		}
		// totalWaves keeps counting across prestiges; doPrestige only sets waveNumber.
		waveNumber++;
		totalWaves++;
		
		PlayManager.Instance.playedWaveOnce = false;
		PlayManager.Instance.updateWeather();
		
		if (Instance.mission4Title == "waves")
		{
			Instance.mission4Value1++;
		}
		if (Instance.mission5Title == "waves")
		{
			Instance.mission5Value1++;
		}
		
	   // The multiplier is picked for the new waveNumber: going from 74 to 75 uses ×1.85, because
	   // 75 is above 50 and divisible by 25.
	   float multiply = 0f;
			if (waveNumber > 400)
			{
				multiply = 1.14f;
				if (waveNumber % 25 == 0)
				{
					multiply = 1.6f;
				}
			}
			else if (waveNumber > 175)
			{
				multiply = 1.15f;
				if (waveNumber % 25 == 0)
				{
					multiply = 1.7f;
				}
			}
			else if (waveNumber > 50)
			{
				multiply = 1.17f;
				if (waveNumber % 25 == 0)
				{
					multiply = 1.85f;
				}
			}
			else if (waveNumber > 20)
			{
				multiply = 1.19f;
			}
			else if (waveNumber > 5)
			{
				multiply = 1.25f;
			}
			else
			{
				multiply = 1.5f;
			}
			
			// Repeated growth compounds; only the rounding to whole HP limits it.
			enemyBaseHp = enemyBaseHp * multiply;
			enemyBaseHp = Math.Round(enemyBaseHp, 0);
			
		    double newGoldAmount;
			// Same at-least-1 gold rule as in doPrestige, so both paths produce the same values
			// for a given wave.
			newGoldAmount = enemyBaseGold * 1.13;
			newGoldAmount = Math.Round(newGoldAmount, 0);
			
			if (newGoldAmount > enemyBaseGold)
			{
				enemyBaseGold = newGoldAmount;
			}
			else
			{
				enemyBaseGold = enemyBaseGold + 1;
			}
			
		
		
	}
	
	/// <summary>
	/// Spawns the coin pickup for a defeated enemy. The base amount is one enemy's gold drop,
	/// replaced by chest gold when the chest roll succeeds, then multiplied by bossGoldMult and the
	/// active-skill multiplier and rounded. For example a drop of 40 with bossGoldMult 1 and
	/// skillMult 2.65 gives 106.
	/// </summary>
	public void spawnCoinDrop(Vector3 enemyLoc, int bossGoldMult)
	{
		
		double amountToDrop = getEnemyGoldDrop();
		bool spawnChest = false;
		
		
		//chestchance
		int currChestChance = (int)getChestChance();
				
		// Range(0, 100) gives 0 to 99, so a chance of 5 wins on 5 of the 100 values and a chance
		// of 100 or more always wins.
		int decideSpawnChest = UnityEngine.Random.Range(0, 100);
		
		if (decideSpawnChest < currChestChance)
		{
			spawnChest = true;
			// Chest gold replaces the normal drop rather than adding to it.
			amountToDrop = getEnemyChestGold();
		}
		
		//skills gold
		
		bool isSkillActive = false;
		
		// Starts at 1 so the drop is unchanged when no skill is active.
		float skillMult = 1f;
		
		
		// Skill gold bonuses add together, each scaled by Shaman's Spirit. With its level 2 (1.1)
		// and two skills active, the Knight gives 0.55 and the Forest Guard 1.1, so skillMult is
		// 2.65.
		float spiritMult = 1f + (0.05f * Instance.bpShamansSpiritLevel);
		
		
		if (TowerManager.Instance.skill2Knight.isActive)
		{
			skillMult = skillMult + (0.5f * spiritMult);
			isSkillActive = true;
		}
		if (TowerManager.Instance.skill1Compsognathus.isActive)
		{
			skillMult = skillMult + (0.75f * spiritMult);
			isSkillActive = true;
		}
		if (TowerManager.Instance.skill1ForestGuard.isActive)
		{
			skillMult = skillMult + (1f * spiritMult);
			isSkillActive = true;
		}
		
		
		
		// bossGoldMult above 1 also marks the pickup as a boss drop below.
		amountToDrop = amountToDrop * bossGoldMult * skillMult;
		amountToDrop = Math.Round(amountToDrop, 0);
		
		CoinDropManager coinDrop;
		coinDrop = Instantiate(PlayManager.Instance.coinPrefab, enemyLoc, Quaternion.identity);
		// The flags only mark the pickup; the amount already includes the boss, chest and skill
		// effects.
		if (bossGoldMult > 1)
		{
			coinDrop.isBoss = true;
		}
		if (spawnChest == true)
		{
			coinDrop.isChest = true;
		}
		if (isSkillActive)
		{
			coinDrop.isSkillActive = true;
		}
		
		coinDrop.coinAmt = amountToDrop;
		
		
	}
	
	/// <summary>
	/// Gold one enemy is worth at the current wave: enemyBaseGold times an additive bonus, times
	/// iapCoinsBoost, rounded. The bonus is 1 plus passiveGoldBonus, 0.02 per aura4 level, 0.05 per
	/// Pillage level, 0.25 per treeSupport4, and the gold-drop value of each tower with a tier
	/// above 0. With base 100, passiveGoldBonus 0.1, aura4 level 5 and a boost of 1, the result is
	/// 120.
	/// </summary>
	public double getEnemyGoldDrop()
	{
		double amountToDrop;
		amountToDrop = enemyBaseGold;
		float goldBonus = 1f;
		

		goldBonus = goldBonus + passiveGoldBonus;
		goldBonus = goldBonus + (0.02f * Instance.aura4Level);
		goldBonus = goldBonus + (0.05f * Instance.bpPillageLevel);
		goldBonus = goldBonus + (0.25f * Instance.treeSupport4);
		
		// Only towers with a tier above 0 add their equipment bonus; doPrestige sets every tier to
		// 0, so right after a prestige no equipment bonus applies.
		if (tower1Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower1Equip.goldDrop;
		}
		if (tower2Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower2Equip.goldDrop;
		}
		if (tower3Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower3Equip.goldDrop;
		}
		if (tower4Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower4Equip.goldDrop;
		}
		if (tower5Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower5Equip.goldDrop;
		}
		if (tower6Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower6Equip.goldDrop;
		}
		if (tower7Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower7Equip.goldDrop;
		}
		if (tower8Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower8Equip.goldDrop;
		}
		if (tower9Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower9Equip.goldDrop;
		}
		if (tower10Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower10Equip.goldDrop;
		}
		if (tower11Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower11Equip.goldDrop;
		}
		if (tower12Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower12Equip.goldDrop;
		}
		if (tower13Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower13Equip.goldDrop;
		}
		if (tower14Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower14Equip.goldDrop;
		}
		if (tower15Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower15Equip.goldDrop;
		}
		if (tower16Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower16Equip.goldDrop;
		}
		if (tower17Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower17Equip.goldDrop;
		}
		if (tower18Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower18Equip.goldDrop;
		}
		if (tower19Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower19Equip.goldDrop;
		}
		if (tower20Tier > 0)
		{
			goldBonus = goldBonus + EquipmentManager.Instance.tower20Equip.goldDrop;
		}
		
		
		// The boost multiplies the whole total; it is not added to the bonus sum.
		amountToDrop = amountToDrop * goldBonus * iapCoinsBoost;
		
		// Rounded to whole gold, with halves going to the even number.
		amountToDrop = Math.Round(amountToDrop, 0);
		return amountToDrop;
	}
	
	
}
