/*
 * Turns per-tower kill counts into bonus levels, and looks up a tower number by tier and a tower's
 * current mana, all through numbered fields on GameManager.Instance. addKillsToTowers adds kills
 * to a tower's counters, credits a matching mission, raises the tower's bonus level past every
 * threshold the new count reaches using getNeededKills, then asks EquipmentManager to recheck
 * equipment. Towers are addressed by numbers 1 to 20; any other number leaves every counter
 * untouched.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class TowerManager : MonoBehaviour {

	/// <summary>
	/// Each case repeats one pattern for its tower: add numKills to the kill and total-kill fields,
	/// optionally credit mission 3, then raise the bonus while the kill count reaches the threshold
	/// for the current bonus level. Kills are never subtracted on level-up, so getNeededKills
	/// thresholds are compared against the accumulated count, not a per-level count.
	/// </summary>
	public void addKillsToTowers(int towerNum, int numKills) {
		// Both locals are reassigned in every case before any comparison, so these starting zeros
		// are never tested.
		int bonusLvl = 0;
		int neededKills = 0;

		// Each tower's counters are separate GameManager fields, so a new tower number needs its
		// own case naming its own fields.
		switch(towerNum) {
			case 1:
				// towerNKills drives bonus leveling; towerNTotalKills is only accumulated here and
				// not read by this method.
				GameManager.Instance.tower1Kills += numKills;
				GameManager.Instance.tower1TotalKills += numKills;
				// Only towers 1 to 8 credit mission3Value1, and only when mission3Title equals the
				// tower's name string exactly.
				if(GameManager.Instance.mission3Title == "Knight") {
					GameManager.Instance.mission3Value1 += numKills;
				}

				// The threshold is taken from the bonus level before any level-up in this call, so
				// the check below compares the new kill count against the old level.
				bonusLvl = GameManager.Instance.tower1Bonus;
				neededKills = getNeededKills(bonusLvl);
				// Example: tower1Bonus at 0 and kills rising from 25 to 130 passes 30, 70 and 120,
				// so the loop raises the bonus three times to 3, where the next threshold is 180.
				if(GameManager.Instance.tower1Kills >= neededKills) { //Knight TowerBonus LevelUp
					// Played once per call, before the loop, however many levels are gained.
					doKillsLevelUpParticles(1);
					// Ends because each step raises the threshold by at least 40 until it exceeds
					// the kill count.
					while(GameManager.Instance.tower1Kills >= neededKills) {
						GameManager.Instance.tower1Bonus++;
						bonusLvl = GameManager.Instance.tower1Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 2:
				GameManager.Instance.tower2Kills += numKills;
				GameManager.Instance.tower2TotalKills += numKills;
				if(GameManager.Instance.mission3Title == "Snowblower") {
					GameManager.Instance.mission3Value1 += numKills;
				}

				bonusLvl = GameManager.Instance.tower2Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower2Kills >= neededKills) { //Snowblower TowerBonus LevelUp
					doKillsLevelUpParticles(2);
					while(GameManager.Instance.tower2Kills >= neededKills) {
						GameManager.Instance.tower2Bonus++;
						bonusLvl = GameManager.Instance.tower2Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 3:
				GameManager.Instance.tower3Kills += numKills;
				GameManager.Instance.tower3TotalKills += numKills;
				if(GameManager.Instance.mission3Title == "Axe Thrower") {
					GameManager.Instance.mission3Value1 += numKills;
				}

				bonusLvl = GameManager.Instance.tower3Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower3Kills >= neededKills) { //Axe Thrower TowerBonus LevelUp
					doKillsLevelUpParticles(3);
					while(GameManager.Instance.tower3Kills >= neededKills) {
						GameManager.Instance.tower3Bonus++;
						bonusLvl = GameManager.Instance.tower3Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 4:
				GameManager.Instance.tower4Kills += numKills;
				GameManager.Instance.tower4TotalKills += numKills;
				if(GameManager.Instance.mission3Title == "Giant") {
					GameManager.Instance.mission3Value1 += numKills;
				}

				bonusLvl = GameManager.Instance.tower4Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower4Kills >= neededKills) { //Giant TowerBonus LevelUp
					doKillsLevelUpParticles(4);
					while(GameManager.Instance.tower4Kills >= neededKills) {
						GameManager.Instance.tower4Bonus++;
						bonusLvl = GameManager.Instance.tower4Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 5:
				GameManager.Instance.tower5Kills += numKills;
				GameManager.Instance.tower5TotalKills += numKills;
				if(GameManager.Instance.mission3Title == "Spider") {
					GameManager.Instance.mission3Value1 += numKills;
				}

				bonusLvl = GameManager.Instance.tower5Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower5Kills >= neededKills) { //Spider TowerBonus LevelUp
					doKillsLevelUpParticles(5);
					while(GameManager.Instance.tower5Kills >= neededKills) {
						GameManager.Instance.tower5Bonus++;
						bonusLvl = GameManager.Instance.tower5Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 6:
				GameManager.Instance.tower6Kills += numKills;
				GameManager.Instance.tower6TotalKills += numKills;
				if(GameManager.Instance.mission3Title == "Turret") {
					GameManager.Instance.mission3Value1 += numKills;
				}

				bonusLvl = GameManager.Instance.tower6Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower6Kills >= neededKills) { //Turret TowerBonus LevelUp
					doKillsLevelUpParticles(6);
					while(GameManager.Instance.tower6Kills >= neededKills) {
						GameManager.Instance.tower6Bonus++;
						bonusLvl = GameManager.Instance.tower6Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 7:
				GameManager.Instance.tower7Kills += numKills;
				GameManager.Instance.tower7TotalKills += numKills;
				if(GameManager.Instance.mission3Title == "Marine") {
					GameManager.Instance.mission3Value1 += numKills;
				}

				bonusLvl = GameManager.Instance.tower7Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower7Kills >= neededKills) { //Marine TowerBonus LevelUp
					doKillsLevelUpParticles(7);
					while(GameManager.Instance.tower7Kills >= neededKills) {
						GameManager.Instance.tower7Bonus++;
						bonusLvl = GameManager.Instance.tower7Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 8:
				GameManager.Instance.tower8Kills += numKills;
				GameManager.Instance.tower8TotalKills += numKills;
				if(GameManager.Instance.mission3Title == "Minotaur") {
					GameManager.Instance.mission3Value1 += numKills;
				}

				bonusLvl = GameManager.Instance.tower8Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower8Kills >= neededKills) { //Minotaur TowerBonus LevelUp
					doKillsLevelUpParticles(8);
					while(GameManager.Instance.tower8Kills >= neededKills) {
						GameManager.Instance.tower8Bonus++;
						bonusLvl = GameManager.Instance.tower8Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			// From tower 9 on, kills update only the counters and bonus level; no mission title is
			// checked.
			case 9:
				GameManager.Instance.tower9Kills += numKills;
				GameManager.Instance.tower9TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower9Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower9Kills >= neededKills) { //Ice Giant TowerBonus LevelUp
					doKillsLevelUpParticles(9);
					while(GameManager.Instance.tower9Kills >= neededKills) {
						GameManager.Instance.tower9Bonus++;
						bonusLvl = GameManager.Instance.tower9Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 10:
				GameManager.Instance.tower10Kills += numKills;
				GameManager.Instance.tower10TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower10Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower10Kills >= neededKills) { //Golem TowerBonus LevelUp
					doKillsLevelUpParticles(10);
					while(GameManager.Instance.tower10Kills >= neededKills) {
						GameManager.Instance.tower10Bonus++;
						bonusLvl = GameManager.Instance.tower10Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 11:
				GameManager.Instance.tower11Kills += numKills;
				GameManager.Instance.tower11TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower11Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower11Kills >= neededKills) { //Compsognathus TowerBonus LevelUp
					doKillsLevelUpParticles(11);
					while(GameManager.Instance.tower11Kills >= neededKills) {
						GameManager.Instance.tower11Bonus++;
						bonusLvl = GameManager.Instance.tower11Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 12:
				GameManager.Instance.tower12Kills += numKills;
				GameManager.Instance.tower12TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower12Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower12Kills >= neededKills) { //Sharpshooter TowerBonus LevelUp
					doKillsLevelUpParticles(12);
					while(GameManager.Instance.tower12Kills >= neededKills) {
						GameManager.Instance.tower12Bonus++;
						bonusLvl = GameManager.Instance.tower12Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 13:
				GameManager.Instance.tower13Kills += numKills;
				GameManager.Instance.tower13TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower13Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower13Kills >= neededKills) { //Dragon Boar TowerBonus LevelUp
					doKillsLevelUpParticles(13);
					while(GameManager.Instance.tower13Kills >= neededKills) {
						GameManager.Instance.tower13Bonus++;
						bonusLvl = GameManager.Instance.tower13Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 14:
				GameManager.Instance.tower14Kills += numKills;
				GameManager.Instance.tower14TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower14Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower14Kills >= neededKills) { //Cyclops TowerBonus LevelUp
					doKillsLevelUpParticles(14);
					while(GameManager.Instance.tower14Kills >= neededKills) {
						GameManager.Instance.tower14Bonus++;
						bonusLvl = GameManager.Instance.tower14Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 15:
				GameManager.Instance.tower15Kills += numKills;
				GameManager.Instance.tower15TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower15Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower15Kills >= neededKills) { //Stranger TowerBonus LevelUp
					doKillsLevelUpParticles(15);
					while(GameManager.Instance.tower15Kills >= neededKills) {
						GameManager.Instance.tower15Bonus++;
						bonusLvl = GameManager.Instance.tower15Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 16:
				GameManager.Instance.tower16Kills += numKills;
				GameManager.Instance.tower16TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower16Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower16Kills >= neededKills) { //Flamethrower TowerBonus LevelUp
					doKillsLevelUpParticles(16);
					while(GameManager.Instance.tower16Kills >= neededKills) {
						GameManager.Instance.tower16Bonus++;
						bonusLvl = GameManager.Instance.tower16Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 17:
				GameManager.Instance.tower17Kills += numKills;
				GameManager.Instance.tower17TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower17Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower17Kills >= neededKills) { //Rocket Turret TowerBonus LevelUp
					doKillsLevelUpParticles(17);
					while(GameManager.Instance.tower17Kills >= neededKills) {
						GameManager.Instance.tower17Bonus++;
						bonusLvl = GameManager.Instance.tower17Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 18:
				GameManager.Instance.tower18Kills += numKills;
				GameManager.Instance.tower18TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower18Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower18Kills >= neededKills) { //Forest Guard TowerBonus LevelUp
					doKillsLevelUpParticles(18);
					while(GameManager.Instance.tower18Kills >= neededKills) {
						GameManager.Instance.tower18Bonus++;
						bonusLvl = GameManager.Instance.tower18Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 19:
				GameManager.Instance.tower19Kills += numKills;
				GameManager.Instance.tower19TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower19Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower19Kills >= neededKills) { //Ice Rhino TowerBonus LevelUp
					doKillsLevelUpParticles(19);
					while(GameManager.Instance.tower19Kills >= neededKills) {
						GameManager.Instance.tower19Bonus++;
						bonusLvl = GameManager.Instance.tower19Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			case 20:
				GameManager.Instance.tower20Kills += numKills;
				GameManager.Instance.tower20TotalKills += numKills;

				bonusLvl = GameManager.Instance.tower20Bonus;
				neededKills = getNeededKills(bonusLvl);
				if(GameManager.Instance.tower20Kills >= neededKills) { //Mage TowerBonus LevelUp
					doKillsLevelUpParticles(20);
					while(GameManager.Instance.tower20Kills >= neededKills) {
						GameManager.Instance.tower20Bonus++;
						bonusLvl = GameManager.Instance.tower20Bonus;
						neededKills = getNeededKills(bonusLvl);
					}
				}

				break;
			// Any towerNum outside 1 to 20 lands here and changes nothing, yet checkEquipAvailable
			// below still runs.
			default:
				break;
		}

		//check if can equip new equipment
		EquipmentManager.Instance.checkEquipAvailable();
	}

	/// <summary>
	/// Returns the cumulative kill count needed to pass bonus level L: 30 plus, for each i from 1
	/// to L, 30 + 10i, which equals 30 + 30L + 5L(L+1). Level 0 gives 30, level 1 gives 70, level 2
	/// gives 120, level 3 gives 180. Zero or negative levels skip the loop and return 30.
	/// </summary>
	private int getNeededKills(int bonusLvlToCheck) {
		int returnValue = 30;

		if(bonusLvlToCheck > 0) {
			int increaser = 1;
			while(increaser <= bonusLvlToCheck) {
				// Each added step is 10 larger than the one before: 40, 50, 60 and so on.
				returnValue += 30 + (10*increaser);
				increaser = increaser + 1;
			}
		}

		// Example: getNeededKills(2) runs the loop for increaser 1 and 2, adding 40 then 50 to 30
		// for 120.
		return returnValue;
	}

	/// <summary>
	/// Checks towers 1 to 20 in order and returns the first whose tier field equals tier, so if two
	/// towers share a tier the lower number wins. Returns 0 when none match, which is not a valid
	/// tower number here.
	/// </summary>
	public int getTowerNumOfTier(int tier) {
		int towerNum = 0;

		if(GameManager.Instance.tower1Tier == tier) {
			towerNum = 1;
		}
		else if(GameManager.Instance.tower2Tier == tier) {
			towerNum = 2;
		}
		else if(GameManager.Instance.tower3Tier == tier) {
			towerNum = 3;
		}
		else if(GameManager.Instance.tower4Tier == tier) {
			towerNum = 4;
		}
		else if(GameManager.Instance.tower5Tier == tier) {
			towerNum = 5;
		}
		else if(GameManager.Instance.tower6Tier == tier) {
			towerNum = 6;
		}
		else if(GameManager.Instance.tower7Tier == tier) {
			towerNum = 7;
		}
		else if(GameManager.Instance.tower8Tier == tier) {
			towerNum = 8;
		}
		else if(GameManager.Instance.tower9Tier == tier) {
			towerNum = 9;
		}
		else if(GameManager.Instance.tower10Tier == tier) {
			towerNum = 10;
		}
		else if(GameManager.Instance.tower11Tier == tier) {
			towerNum = 11;
		}
		else if(GameManager.Instance.tower12Tier == tier) {
			towerNum = 12;
		}
		else if(GameManager.Instance.tower13Tier == tier) {
			towerNum = 13;
		}
		else if(GameManager.Instance.tower14Tier == tier) {
			towerNum = 14;
		}
		else if(GameManager.Instance.tower15Tier == tier) {
			towerNum = 15;
		}
		else if(GameManager.Instance.tower16Tier == tier) {
			towerNum = 16;
		}
		else if(GameManager.Instance.tower17Tier == tier) {
			towerNum = 17;
		}
		else if(GameManager.Instance.tower18Tier == tier) {
			towerNum = 18;
		}
		else if(GameManager.Instance.tower19Tier == tier) {
			towerNum = 19;
		}
		else if(GameManager.Instance.tower20Tier == tier) {
			towerNum = 20;
		}

		return towerNum;
	}

	/// <summary>
	/// Reads the mana field for towers 1 to 20; any other number falls to the default case and
	/// returns 0, so an invalid tower number reads as an empty mana pool rather than an error.
	/// </summary>
	public int getTowerCurrentMana(int towerNum) {
		int returnValue = 0;

		switch(towerNum){
		case 1:
			returnValue = GameManager.Instance.tower1CurrentMana;
			break;
		case 2:
			returnValue = GameManager.Instance.tower2CurrentMana;
			break;
		case 3:
			returnValue = GameManager.Instance.tower3CurrentMana;
			break;
		case 4:
			returnValue = GameManager.Instance.tower4CurrentMana;
			break;
		case 5:
			returnValue = GameManager.Instance.tower5CurrentMana;
			break;
		case 6:
			returnValue = GameManager.Instance.tower6CurrentMana;
			break;
		case 7:
			returnValue = GameManager.Instance.tower7CurrentMana;
			break;
		case 8:
			returnValue = GameManager.Instance.tower8CurrentMana;
			break;
		case 9:
			returnValue = GameManager.Instance.tower9CurrentMana;
			break;
		case 10:
			returnValue = GameManager.Instance.tower10CurrentMana;
			break;
		case 11:
			returnValue = GameManager.Instance.tower11CurrentMana;
			break;
		case 12:
			returnValue = GameManager.Instance.tower12CurrentMana;
			break;
		case 13:
			returnValue = GameManager.Instance.tower13CurrentMana;
			break;
		case 14:
			returnValue = GameManager.Instance.tower14CurrentMana;
			break;
		case 15:
			returnValue = GameManager.Instance.tower15CurrentMana;
			break;
		case 16:
			returnValue = GameManager.Instance.tower16CurrentMana;
			break;
		case 17:
			returnValue = GameManager.Instance.tower17CurrentMana;
			break;
		case 18:
			returnValue = GameManager.Instance.tower18CurrentMana;
			break;
		case 19:
			returnValue = GameManager.Instance.tower19CurrentMana;
			break;
		case 20:
			returnValue = GameManager.Instance.tower20CurrentMana;
			break;
		default:
			break;
		}

		return returnValue;
	}
}
