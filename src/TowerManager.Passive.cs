/*
 * Turns a tower's pending passive trait into a lasting stat gain when that tower's passive levels
 * up. levelUpPassive first works out the next title from the new level. It then reads the title
 * the tower already holds, adds that trait's fixed amount to the tower's own GameManager fields,
 * and writes back the new level and the next title. A trait drawn at one level-up is therefore
 * paid out at the following one. Three traits are not handled per tower; they pass through the
 * tower's chain unmatched and raise shared bonuses after the switch. All of the state it reads and
 * writes lives on GameManager.Instance.
 */
using UnityEngine;

public partial class TowerManager : MonoBehaviour {

	/// <summary>
	/// This applies the trait stored as the tower's passive title by the figures getPassiveSkillDesc
	/// shows, raises the passive level by one and stores the next title. As doUpgButtonStuff shows
	/// it, the next threshold of 25 + 25 x level levels is a Master at a multiple of 500 (below
	/// level 119), a Milestone at a multiple of 100, and a random trait otherwise.
	/// </summary>
	public void levelUpPassive(int towerNum)
	{
		// The current level is read before anything changes. A tower at level 3 gets newLevel 4
		// and lvlNum 125, which is a multiple of neither 500 nor 100, so a random trait is drawn.
		int newLevel = getTowerPassiveLevel(towerNum) + 1;
		// newLevel 3 gives 100, a Milestone, and newLevel 19 gives 500, a Master. Masters come at
		// newLevel 19, 39, 59, 79 and 99. At 119 the lvlNum is 3000, a multiple of 500, but the
		// bound sends it to Milestone, as it does every later multiple of 500.
		int lvlNum = 25 + (newLevel * 25);
		string nextTitle;
		// Master is tested first because every multiple of 500 is also a multiple of 100; in the
		// other order no Master would ever be chosen.
		if (lvlNum % 500 == 0 && newLevel < 119)
		{
			nextTitle = "Master";
		}
		else if (lvlNum % 100 == 0)
		{
			// 25 + 25 × L is a multiple of 100 only when L + 1 is a multiple of 4. Milestones are
			// therefore set at newLevel 3, 7, 11 and so on, once every four level-ups.
			nextTitle = "Milestone";
		}
		else
		{
			// The next title is chosen before the switch, but it is stored only when towerNum is 1
			// to 20.
			nextTitle = getRandomPassiveSkill();
		}

		// The title stays empty for a towerNum outside 1 to 20. Then the default branch writes
		// nothing, and none of the shared bonuses at the end matches.
		string title = string.Empty;
		switch (towerNum)
		{
			case 1:
				// Tower 1's title is read before it is overwritten at the end of this case. The
				// branches below pay out the trait chosen at the previous level-up, not nextTitle.
				title = GameManager.Instance.tower1PassiveSkillTitle;
				if (title == "Blessed")
				{
					// Each Blessed adds 2.5 to crit chance, so four Blessed level-ups give 10 in
					// all.
					GameManager.Instance.tower1CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					// Each Striker adds 0.75 to crit damage, so three give 2.25.
					GameManager.Instance.tower1CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					// Loner adds 2 to the tower's own passive damage bonus, not to the shared one
					// that Supporter raises.
					GameManager.Instance.passiveTower1Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					// Each Longshot adds 0.1 to range, which getTowerRange reads when the tower
					// looks for targets. Ten Longshots give about 1.0, summed in float.
					GameManager.Instance.tower1Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					// Shaman adds a whole 20 to the tower's passive mana each time.
					GameManager.Instance.passiveTower1Mana += 20;
				}
				else if (title == "Milestone")
				{
					// A Milestone pays 7.5 and a Master pays 40. Since a title is paid one
					// level-up later, a Milestone set at newLevel 3 pays out at level 4.
					GameManager.Instance.passiveTower1MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower1MasterBonus += 40;
				}
				// The level and title are written after the bonus. A title with no branch here,
				// such as Supporter, changes only these two fields inside the switch.
				GameManager.Instance.tower1PassiveLevel = newLevel;
				GameManager.Instance.tower1PassiveSkillTitle = nextTitle;
				break;
			case 2:
				// Tower 2 repeats tower 1's steps on its own fields. In every case from 1 to 20
				// each trait pays the same amounts.
				title = GameManager.Instance.tower2PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower2CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower2CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower2Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower2Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower2Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower2MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower2MasterBonus += 40;
				}
				GameManager.Instance.tower2PassiveLevel = newLevel;
				GameManager.Instance.tower2PassiveSkillTitle = nextTitle;
				break;
			case 3:
				// For tower 3, a run of five Loner titles raises passiveTower3Dmg by 10.
				title = GameManager.Instance.tower3PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower3CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower3CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower3Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower3Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower3Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower3MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower3MasterBonus += 40;
				}
				GameManager.Instance.tower3PassiveLevel = newLevel;
				GameManager.Instance.tower3PassiveSkillTitle = nextTitle;
				break;
			case 4:
				title = GameManager.Instance.tower4PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower4CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower4CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower4Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower4Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower4Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower4MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower4MasterBonus += 40;
				}
				GameManager.Instance.tower4PassiveLevel = newLevel;
				GameManager.Instance.tower4PassiveSkillTitle = nextTitle;
				break;
			case 5:
				// For tower 5, two Shaman payouts raise passiveTower5Mana by 40.
				title = GameManager.Instance.tower5PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower5CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower5CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower5Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower5Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower5Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower5MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower5MasterBonus += 40;
				}
				GameManager.Instance.tower5PassiveLevel = newLevel;
				GameManager.Instance.tower5PassiveSkillTitle = nextTitle;
				break;
			case 6:
				// For tower 6, Master titles set at newLevel 19 and 39 pay 80 in total, at levels
				// 20 and 40.
				title = GameManager.Instance.tower6PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower6CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower6CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower6Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower6Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower6Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower6MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower6MasterBonus += 40;
				}
				GameManager.Instance.tower6PassiveLevel = newLevel;
				GameManager.Instance.tower6PassiveSkillTitle = nextTitle;
				break;
			case 7:
				title = GameManager.Instance.tower7PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower7CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower7CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower7Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower7Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower7Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower7MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower7MasterBonus += 40;
				}
				GameManager.Instance.tower7PassiveLevel = newLevel;
				GameManager.Instance.tower7PassiveSkillTitle = nextTitle;
				break;
			case 8:
				// For tower 8, a Milestone at each of newLevel 3, 7 and 11 adds 22.5 once all
				// three are paid, by level 12.
				title = GameManager.Instance.tower8PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower8CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower8CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower8Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower8Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower8Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower8MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower8MasterBonus += 40;
				}
				GameManager.Instance.tower8PassiveLevel = newLevel;
				GameManager.Instance.tower8PassiveSkillTitle = nextTitle;
				break;
			case 9:
				title = GameManager.Instance.tower9PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower9CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower9CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower9Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower9Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower9Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower9MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower9MasterBonus += 40;
				}
				GameManager.Instance.tower9PassiveLevel = newLevel;
				GameManager.Instance.tower9PassiveSkillTitle = nextTitle;
				break;
			case 10:
				// For tower 10, a title such as Supporter or Alchemist matches no branch in this
				// chain and is handled after the switch.
				title = GameManager.Instance.tower10PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower10CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower10CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower10Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower10Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower10Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower10MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower10MasterBonus += 40;
				}
				GameManager.Instance.tower10PassiveLevel = newLevel;
				GameManager.Instance.tower10PassiveSkillTitle = nextTitle;
				break;
			case 11:
				title = GameManager.Instance.tower11PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower11CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower11CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower11Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower11Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower11Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower11MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower11MasterBonus += 40;
				}
				GameManager.Instance.tower11PassiveLevel = newLevel;
				GameManager.Instance.tower11PassiveSkillTitle = nextTitle;
				break;
			case 12:
				title = GameManager.Instance.tower12PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower12CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower12CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower12Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower12Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower12Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower12MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower12MasterBonus += 40;
				}
				GameManager.Instance.tower12PassiveLevel = newLevel;
				GameManager.Instance.tower12PassiveSkillTitle = nextTitle;
				break;
			case 13:
				// For tower 13, six Blessed level-ups raise tower13CritChance by 15.
				title = GameManager.Instance.tower13PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower13CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower13CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower13Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower13Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower13Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower13MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower13MasterBonus += 40;
				}
				GameManager.Instance.tower13PassiveLevel = newLevel;
				GameManager.Instance.tower13PassiveSkillTitle = nextTitle;
				break;
			case 14:
				title = GameManager.Instance.tower14PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower14CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower14CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower14Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower14Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower14Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower14MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower14MasterBonus += 40;
				}
				GameManager.Instance.tower14PassiveLevel = newLevel;
				GameManager.Instance.tower14PassiveSkillTitle = nextTitle;
				break;
			case 15:
				title = GameManager.Instance.tower15PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower15CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower15CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower15Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower15Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower15Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower15MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower15MasterBonus += 40;
				}
				GameManager.Instance.tower15PassiveLevel = newLevel;
				GameManager.Instance.tower15PassiveSkillTitle = nextTitle;
				break;
			case 16:
				// For tower 16, the range gain from Longshot feeds the same getTowerRange lookup
				// that the Flamethrower's targeting uses.
				title = GameManager.Instance.tower16PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower16CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower16CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower16Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower16Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower16Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower16MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower16MasterBonus += 40;
				}
				GameManager.Instance.tower16PassiveLevel = newLevel;
				GameManager.Instance.tower16PassiveSkillTitle = nextTitle;
				break;
			case 17:
				title = GameManager.Instance.tower17PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower17CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower17CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower17Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower17Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower17Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower17MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower17MasterBonus += 40;
				}
				GameManager.Instance.tower17PassiveLevel = newLevel;
				GameManager.Instance.tower17PassiveSkillTitle = nextTitle;
				break;
			case 18:
				title = GameManager.Instance.tower18PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower18CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower18CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower18Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower18Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower18Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower18MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower18MasterBonus += 40;
				}
				GameManager.Instance.tower18PassiveLevel = newLevel;
				GameManager.Instance.tower18PassiveSkillTitle = nextTitle;
				break;
			case 19:
				// For tower 19, four Striker payouts raise tower19CritDamage by 3.
				title = GameManager.Instance.tower19PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower19CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower19CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower19Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower19Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower19Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower19MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower19MasterBonus += 40;
				}
				GameManager.Instance.tower19PassiveLevel = newLevel;
				GameManager.Instance.tower19PassiveSkillTitle = nextTitle;
				break;
			case 20:
				// Tower 20 is the last case; towerNum above 20 falls to the default.
				title = GameManager.Instance.tower20PassiveSkillTitle;
				if (title == "Blessed")
				{
					GameManager.Instance.tower20CritChance += 2.5f;
				}
				else if (title == "Striker")
				{
					GameManager.Instance.tower20CritDamage += 0.75f;
				}
				else if (title == "Loner")
				{
					GameManager.Instance.passiveTower20Dmg += 2f;
				}
				else if (title == "Longshot")
				{
					GameManager.Instance.tower20Range += 0.1f;
				}
				else if (title == "Shaman")
				{
					GameManager.Instance.passiveTower20Mana += 20;
				}
				else if (title == "Milestone")
				{
					GameManager.Instance.passiveTower20MilestoneBonus += 7.5f;
				}
				else if (title == "Master")
				{
					GameManager.Instance.passiveTower20MasterBonus += 40;
				}
				GameManager.Instance.tower20PassiveLevel = newLevel;
				GameManager.Instance.tower20PassiveSkillTitle = nextTitle;
				break;
			default:
				// Nothing is stored here, so the tower's level and title stay as they were.
				break;
		}

		// These traits raise a bonus shared by all towers.
		if (title == "Supporter")
		{
			// The check uses the title read inside the switch. Two Supporter payouts, on any
			// towers, raise passiveAllTowerDmg by 0.5.
			GameManager.Instance.passiveAllTowerDmg += 0.25f;
		}
		else if (title == "Alchemist")
		{
			// Each Alchemist adds 0.15 to the gold bonus, so three give 0.45.
			GameManager.Instance.passiveGoldBonus += 0.15f;
		}
		else if (title == "Mentor")
		{
			// Each Mentor adds a whole 5 to the mana bonus for all towers, so four give 20.
			GameManager.Instance.passiveAllTowerMana += 5;
		}
	}
}
