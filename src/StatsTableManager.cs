/*
 * Fills a statistics screen with text built from GameManager, TowerManager and UIManager values.
 * The table is rebuilt once as soon as the object is enabled, then about once per second while it
 * stays active, so the numbers keep up with play. updateTable writes three groups of text: general
 * totals, enemy figures and one block per tower text in towerStatsTexts. The private switch
 * helpers map a tower number from 1 to 20 to a GameManager field or a fixed base value, and return
 * 0 for any other number.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class StatsTableManager : MonoBehaviour {
	public Text generalText;
	public Text enemiesText;
	public List<Text> towerStatsTexts = new List<Text>();
	/// <summary>
	/// Seconds gathered since the last refresh; Update compares it against one second.
	/// </summary>
	private float refreshTimer = 0f;

	/// <summary>
	/// Refreshes on enable so the screen never shows stale text from the last time it was open.
	/// </summary>
	void OnEnable () {
		updateTable();
	}
	
	// Update is called once per frame
	void Update () {
		refreshTimer += Time.deltaTime;

		if (refreshTimer >= 1f){
			// Reset to zero, not reduced by one, so any overshoot past the second is dropped.
			refreshTimer = 0f;
			updateTable();
		}
	}

	private void updateTable(){
		// Total play time in whole seconds, split below into hours, minutes and seconds.
		int time = GameManager.Instance.achTimePlayed;

		int hours = time / 3600;
		// For 3725 seconds: hours = 1, mins = (62) % 60 = 2, seconds = 5.
		int mins = (time / 60) % 60;
		int seconds = time % 60;

		// D4 and D2 zero-pad, so 3725 seconds shows as 0001:02:05; past 9999 hours the hours part
		// simply grows wider.
		string timeString = hours.ToString("D4")+":"+mins.ToString("D2")+":"+seconds.ToString("D2");

		//GENERAL
		generalText.text =
		"Time Played: "+ timeString +
		"\nHighest Wave: "+ GameManager.Instance.achHighestWave.ToString("n0") + 
		"\nTotal Waves: "+ GameManager.Instance.totalWaves.ToString("n0") + 
		"\nPrestiges: "+ GameManager.Instance.achPrestiges.ToString("n0") +
		"\nDaily Missions: "+ GameManager.Instance.totalMissionsDone.ToString("n0") +
		"\nTower Levels: "+ GameManager.Instance.achTowerLevels.ToString("n0") + 
		"\nSkills Used: "+ GameManager.Instance.achSkillsUsed.ToString("n0") +
		"\nEquipment Found: "+ GameManager.Instance.achEquipFound.ToString("n0") + 
		"\nAura Levels: "+ GameManager.Instance.achAuraLevels.ToString("n0") + 
		"\nBlueprints Earned: "+ GameManager.Instance.achBlueprints.ToString("n0") + 
		"\nGold Earned: "+ UIManager.Instance.convertDoubleToString(GameManager.Instance.totalGoldEarned) + 
		"\nDiamonds Earned: "+ GameManager.Instance.totalGemsEarned.ToString("n0") + 
		"\nSkill Pts Earned: "+ GameManager.Instance.totalOrbsEarned.ToString("n0") +
		"\nRubies Earned: "+ GameManager.Instance.totalRubiesEarned.ToString("n0");

		//ENEMIES
		double actualHp = GameManager.Instance.enemyBaseHp * (1d - (0.01 * GameManager.Instance.bpDeceptionLevel));

		// The Actual HP line below is the base HP reduced by 1% per deception level, so level 10
		// shows 90% of base.
		double actualGold = GameManager.Instance.getEnemyGoldDrop();

		double chestGold = GameManager.Instance.getEnemyChestGold();

		// Base Chest Gold is shown as ten times the actual gold drop, while Actual Chest Gold
		// comes from GameManager.getEnemyChestGold.
		enemiesText.text =
		"Base HP: "+ UIManager.Instance.convertDoubleToString(GameManager.Instance.enemyBaseHp) + 
		"\nActual HP: "+ UIManager.Instance.convertDoubleToString(actualHp) + 
		"\n\nEnemies Killed: "+ GameManager.Instance.achEnemiesKilled.ToString("n0") + 
		"\nBosses Killed: "+ GameManager.Instance.achBossesKilled.ToString("n0") + 
		"\nCritical Hits: "+ GameManager.Instance.achCritHits.ToString("n0") + 
		"\n\nBase Gold Drop: "+ UIManager.Instance.convertDoubleToString(GameManager.Instance.enemyBaseGold) + 
		"\nActual Gold Drop: "+ UIManager.Instance.convertDoubleToString(actualGold) + 
		"\n\nChests Dropped: "+ GameManager.Instance.achChestsFound.ToString("n0") + 
		"\nChest Drop Chance: "+ GameManager.Instance.getChestChance().ToString("f2") + "%" + 
		"\nBase Chest Gold: "+ UIManager.Instance.convertDoubleToString(actualGold * 10) + 
		"\nActual Chest Gold: "+ UIManager.Instance.convertDoubleToString(chestGold);

		//TOWER STATS
		int i = 1;
		// The list order decides the tower number: the first text gets tower 1, the second tower
		// 2, and so on.
		foreach (Text text in towerStatsTexts){
			// Any text past the twentieth gets 0 from the local helpers, as they only know towers
			// 1 to 20.
			double baseDmg = getTowerBaseDmg(i);

			// Base values come from this class, actual values from TowerManager for the same tower
			// number.
			text.text =
			"Base Dmg: "+ UIManager.Instance.convertDoubleToString(baseDmg) +
			"\nActual Dmg: "+ UIManager.Instance.convertDoubleToString(TowerManager.Instance.getTowerDmg(i)) +
			"\n\nCrit Chance: "+ TowerManager.Instance.getTowerCritChance(i).ToString("f2") + "%" +
			"\nCrit Dmg: "+ UIManager.Instance.convertDoubleToString(TowerManager.Instance.getTowerCritDmg(i)) +
			"\n\nBase Range: "+ getTowerBaseRange(i).ToString("f2") + "m" +
			"\nActual Range: "+ TowerManager.Instance.getTowerRange(i).ToString("f2") + "m" + 
			"\n\nBase Mana: "+ getTowerBaseMana(i) +
			"\nActual Mana: "+ TowerManager.Instance.getTowerMaxMana(i) +
			"\n\nCurrent Kills: "+ getTowerCurrentKills(i).ToString("n0") +
			"\nTotal Kills: "+ getTowerTotalKills(i).ToString("n0");
			// Advanced after filling each text so the next entry gets the next tower number.
			i++;
		}
	}

	//TOWER STATS
	private double getTowerBaseDmg(int towerNum){
		// Stays 0 when towerNum is outside 1 to 20, since the switch has no default case.
		double towerDmg = 0;

		switch (towerNum){
			case 1:
				towerDmg = GameManager.Instance.tower1BaseDmg;
				break;
			case 2:
				towerDmg = GameManager.Instance.tower2BaseDmg;
				break;
			case 3:
				towerDmg = GameManager.Instance.tower3BaseDmg;
				break;
			case 4:
				towerDmg = GameManager.Instance.tower4BaseDmg;
				break;
			case 5:
				towerDmg = GameManager.Instance.tower5BaseDmg;
				break;
			case 6:
				towerDmg = GameManager.Instance.tower6BaseDmg;
				break;
			case 7:
				towerDmg = GameManager.Instance.tower7BaseDmg;
				break;
			case 8:
				towerDmg = GameManager.Instance.tower8BaseDmg;
				break;
			case 9:
				towerDmg = GameManager.Instance.tower9BaseDmg;
				break;
			case 10:
				towerDmg = GameManager.Instance.tower10BaseDmg;
				break;
			case 11:
				towerDmg = GameManager.Instance.tower11BaseDmg;
				break;
			case 12:
				towerDmg = GameManager.Instance.tower12BaseDmg;
				break;
			case 13:
				towerDmg = GameManager.Instance.tower13BaseDmg;
				break;
			case 14:
				towerDmg = GameManager.Instance.tower14BaseDmg;
				break;
			case 15:
				towerDmg = GameManager.Instance.tower15BaseDmg;
				break;
			case 16:
				towerDmg = GameManager.Instance.tower16BaseDmg;
				break;
			case 17:
				towerDmg = GameManager.Instance.tower17BaseDmg;
				break;
			case 18:
				towerDmg = GameManager.Instance.tower18BaseDmg;
				break;
			case 19:
				towerDmg = GameManager.Instance.tower19BaseDmg;
				break;
			case 20:
				towerDmg = GameManager.Instance.tower20BaseDmg;
				break;
		}
		return towerDmg;
	}

	public float getTowerBaseRange(int towerNum){
		// Fixed base ranges in metres, shown beside TowerManager's actual range; 0 for an unknown
		// tower number.
		float towerRange = 0;

		switch (towerNum){
			case 1:
				towerRange = 2.5f;
				break;
			case 2:
				towerRange = 2;
				break;
			case 3:
				towerRange = 1.5f;
				break;
			case 4:
				towerRange = 2;
				break;
			case 5:
				towerRange = 2.5f;
				break;
			case 6:
				towerRange = 1.5f;
				break;
			case 7:
				towerRange = 4;
				break;
			case 8:
				towerRange = 2.5f;
				break;
			case 9:
				towerRange = 2.25f;
				break;
			case 10:
				towerRange = 1.75f;
				break;
			case 11:
				towerRange = 2.5f;
				break;
			case 12:
				towerRange = 3.25f;
				break;
			case 13:
				towerRange = 2.25f;
				break;
			case 14:
				towerRange = 2;
				break;
			case 15:
				towerRange = 3.5f;
				break;
			case 16:
				towerRange = 1.75f;
				break;
			case 17:
				towerRange = 2;
				break;
			case 18:
				towerRange = 3;
				break;
			case 19:
				towerRange = 3;
				break;
			case 20:
				towerRange = 2.5f;
				break;
		}
		return towerRange;
	}

	public int getTowerBaseMana(int towerNum){
		// Fixed base mana per tower, printed without formatting; 0 for an unknown tower number.
		int towerMana = 0;

		switch (towerNum){
			case 1:
				towerMana = 50;
				break;
			case 2:
				towerMana = 60;
				break;
			case 3:
				towerMana = 40;
				break;
			case 4:
				towerMana = 30;
				break;
			case 5:
				towerMana = 50;
				break;
			case 6:
				towerMana = 30;
				break;
			case 7:
				towerMana = 50;
				break;
			case 8:
				towerMana = 50;
				break;
			case 9:
				towerMana = 75;
				break;
			case 10:
				towerMana = 50;
				break;
			case 11:
				towerMana = 60;
				break;
			case 12:
				towerMana = 75;
				break;
			case 13:
				towerMana = 80;
				break;
			case 14:
				towerMana = 80;
				break;
			case 15:
				towerMana = 60;
				break;
			case 16:
				towerMana = 70;
				break;
			case 17:
				towerMana = 75;
				break;
			case 18:
				towerMana = 100;
				break;
			case 19:
				towerMana = 100;
				break;
			case 20:
				towerMana = 150;
				break;
		}
		return towerMana;
	}

	public int getTowerCurrentKills(int towerNum){
		// Reads the per-tower current kill field; the table shows it above the total kill count
		// from getTowerTotalKills.
		int kills = 0;

		switch (towerNum){
			case 1:
				kills = GameManager.Instance.tower1Kills;
				break;
			case 2:
				kills = GameManager.Instance.tower2Kills;
				break;
			case 3:
				kills = GameManager.Instance.tower3Kills;
				break;
			case 4:
				kills = GameManager.Instance.tower4Kills;
				break;
			case 5:
				kills = GameManager.Instance.tower5Kills;
				break;
			case 6:
				kills = GameManager.Instance.tower6Kills;
				break;
			case 7:
				kills = GameManager.Instance.tower7Kills;
				break;
			case 8:
				kills = GameManager.Instance.tower8Kills;
				break;
			case 9:
				kills = GameManager.Instance.tower9Kills;
				break;
			case 10:
				kills = GameManager.Instance.tower10Kills;
				break;
			case 11:
				kills = GameManager.Instance.tower11Kills;
				break;
			case 12:
				kills = GameManager.Instance.tower12Kills;
				break;
			case 13:
				kills = GameManager.Instance.tower13Kills;
				break;
			case 14:
				kills = GameManager.Instance.tower14Kills;
				break;
			case 15:
				kills = GameManager.Instance.tower15Kills;
				break;
			case 16:
				kills = GameManager.Instance.tower16Kills;
				break;
			case 17:
				kills = GameManager.Instance.tower17Kills;
				break;
			case 18:
				kills = GameManager.Instance.tower18Kills;
				break;
			case 19:
				kills = GameManager.Instance.tower19Kills;
				break;
			case 20:
				kills = GameManager.Instance.tower20Kills;
				break;
		}
		return kills;
	}

	public int getTowerTotalKills(int towerNum){
		// Reads the per-tower total kill field; 0 for a tower number outside 1 to 20.
		int kills = 0;

		switch (towerNum){
			case 1:
				kills = GameManager.Instance.tower1TotalKills;
				break;
			case 2:
				kills = GameManager.Instance.tower2TotalKills;
				break;
			case 3:
				kills = GameManager.Instance.tower3TotalKills;
				break;
			case 4:
				kills = GameManager.Instance.tower4TotalKills;
				break;
			case 5:
				kills = GameManager.Instance.tower5TotalKills;
				break;
			case 6:
				kills = GameManager.Instance.tower6TotalKills;
				break;
			case 7:
				kills = GameManager.Instance.tower7TotalKills;
				break;
			case 8:
				kills = GameManager.Instance.tower8TotalKills;
				break;
			case 9:
				kills = GameManager.Instance.tower9TotalKills;
				break;
			case 10:
				kills = GameManager.Instance.tower10TotalKills;
				break;
			case 11:
				kills = GameManager.Instance.tower11TotalKills;
				break;
			case 12:
				kills = GameManager.Instance.tower12TotalKills;
				break;
			case 13:
				kills = GameManager.Instance.tower13TotalKills;
				break;
			case 14:
				kills = GameManager.Instance.tower14TotalKills;
				break;
			case 15:
				kills = GameManager.Instance.tower15TotalKills;
				break;
			case 16:
				kills = GameManager.Instance.tower16TotalKills;
				break;
			case 17:
				kills = GameManager.Instance.tower17TotalKills;
				break;
			case 18:
				kills = GameManager.Instance.tower18TotalKills;
				break;
			case 19:
				kills = GameManager.Instance.tower19TotalKills;
				break;
			case 20:
				kills = GameManager.Instance.tower20TotalKills;
				break;
		}
		return kills;
	}

}
