/*
 * Turns a tower number from 1 to 20 into the text and numbers the tower screens show for its two
 * active skills and its passive, and applies tower level-ups. Every lookup is a switch over the
 * tower number, and numbers outside 1 to 20 fall to the default branch, which leaves the starting
 * empty string or zero in place. Mana costs subtract the shared bpRetentionLevel read from
 * GameManager.Instance. Skill descriptions scale their percentages by a multiplier built from
 * bpShamansSpiritLevel, so the same call can return different text after those upgrades change.
 * getTowerSkill2 reuses getSkillManaCost2, the description methods take durations from
 * getSkill1TimeActive and getSkill2TimeActive, and levelUpTower is the only method here that
 * writes game state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class TowerManager : MonoBehaviour
{
	/// <summary>
	/// Builds the two-line label for the second skill: the skill name, a newline, then the mana
	/// cost after the retention discount followed by " Mana". The names repeat the ones in
	/// getTowerSkillName2 case for case, so a rename has to be made in both methods. Example: tower
	/// 20 with bpRetentionLevel 5 gives "Unholy Void", a line break, then "145 Mana".
	/// </summary>
	public string getTowerSkill2(int towerNum)
	{
		string towerSkill2 = string.Empty;

		switch (towerNum)
		{
			case 1:
				towerSkill2 = "Copper Blessing" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 2:
				towerSkill2 = "Frost Rally" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 3:
				towerSkill2 = "Seeing Stars" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 4:
				towerSkill2 = "Bone Cruncher" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 5:
				towerSkill2 = "Poisoned Web" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 6:
				towerSkill2 = "Aftershock" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 7:
				towerSkill2 = "True Sight" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 8:
				towerSkill2 = "Killer's Dance" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 9:
				towerSkill2 = "Heavy Lifting" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 10:
				towerSkill2 = "Splash Rally" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 11:
				towerSkill2 = "Doomed Rite" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 12:
				towerSkill2 = "Divine Sight" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 13:
				towerSkill2 = "Death Awaits" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 14:
				towerSkill2 = "Speed Rally" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 15:
				towerSkill2 = "Precise Blasts" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 16:
				towerSkill2 = "Full Ignition" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 17:
				towerSkill2 = "Corrupt Fire" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 18:
				towerSkill2 = "Acid Rain" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 19:
				towerSkill2 = "Ice Shackles" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			case 20:
				towerSkill2 = "Unholy Void" + "\n" + getSkillManaCost2(towerNum) + " Mana";
				break;
			// An unknown tower number returns the empty string, and getSkillManaCost2 is not
			// called for it.
			default:
				break;
		}
		return towerSkill2;
	}

	/// <summary>
	/// Returns only the display name of the first skill for each tower number. The matching cost
	/// comes from getSkillManaCost1, and the matching tooltip comes from getTowerSkillDesc1.
	/// </summary>
	public string getTowerSkillName1(int towerNum)
	{
		string skillName1 = string.Empty;

		switch (towerNum)
		{
			case 1:
				skillName1 = "Bezerker";
				break;
			case 2:
				skillName1 = "Yielding Frost";
				break;
			case 3:
				skillName1 = "Savage Press";
				break;
			case 4:
				skillName1 = "Titanic Smash";
				break;
			case 5:
				skillName1 = "Inflicted Shot";
				break;
			case 6:
				skillName1 = "Superheated";
				break;
			case 7:
				skillName1 = "Bullet Frenzy";
				break;
			case 8:
				skillName1 = "Sacred Aim";
				break;
			case 9:
				skillName1 = "Hammer Throw";
				break;
			case 10:
				skillName1 = "Grip of Terror";
				break;
			case 11:
				skillName1 = "Goblin's Lust";
				break;
			case 12:
				skillName1 = "Godly Aim";
				break;
			case 13:
				skillName1 = "Poison Rally";
				break;
			case 14:
				skillName1 = "Hero's Might";
				break;
			case 15:
				skillName1 = "Rain of Fire";
				break;
			case 16:
				skillName1 = "Multi Rally";
				break;
			case 17:
				skillName1 = "Toxic Fumes";
				break;
			case 18:
				skillName1 = "Golden Touch";
				break;
			case 19:
				skillName1 = "Fatal Slam";
				break;
			case 20:
				skillName1 = "Hell's Weapons";
				break;
			// Tower numbers outside 1 to 20 return the empty string.
			default:
				break;
		}
		return skillName1;
	}

	/// <summary>
	/// Returns the second-skill names alone, with no mana text. These literals must stay in step
	/// with the ones hard-coded in getTowerSkill2.
	/// </summary>
	public string getTowerSkillName2(int towerNum)
	{
		string skillName2 = string.Empty;

		switch (towerNum)
		{
			case 1:
				skillName2 = "Copper Blessing";
				break;
			case 2:
				skillName2 = "Frost Rally";
				break;
			case 3:
				skillName2 = "Seeing Stars";
				break;
			case 4:
				skillName2 = "Bone Cruncher";
				break;
			case 5:
				skillName2 = "Poisoned Web";
				break;
			case 6:
				skillName2 = "Aftershock";
				break;
			case 7:
				skillName2 = "True Sight";
				break;
			case 8:
				skillName2 = "Killer's Dance";
				break;
			case 9:
				skillName2 = "Heavy Lifting";
				break;
			case 10:
				skillName2 = "Splash Rally";
				break;
			case 11:
				skillName2 = "Doomed Rite";
				break;
			case 12:
				skillName2 = "Divine Sight";
				break;
			case 13:
				skillName2 = "Death Awaits";
				break;
			case 14:
				skillName2 = "Speed Rally";
				break;
			case 15:
				skillName2 = "Precise Blasts";
				break;
			case 16:
				skillName2 = "Full Ignition";
				break;
			case 17:
				skillName2 = "Corrupt Fire";
				break;
			case 18:
				skillName2 = "Acid Rain";
				break;
			case 19:
				skillName2 = "Ice Shackles";
				break;
			case 20:
				skillName2 = "Unholy Void";
				break;
			default:
				break;
		}
		return skillName2;
	}

	/// <summary>
	/// Looks up the first skill's base mana cost for the tower, then subtracts
	/// GameManager.Instance.bpRetentionLevel, which is read fresh on every call. Example: tower 14
	/// starts at 75, and with a retention level of 10 the method returns 65.
	/// </summary>
	public int getSkillManaCost1(int towerNum)
	{
		int manaCost1 = 0;

		switch (towerNum)
		{
			case 1:
				manaCost1 = 35;
				break;
			case 2:
				manaCost1 = 15;
				break;
			case 3:
				manaCost1 = 30;
				break;
			case 4:
				manaCost1 = 15;
				break;
			case 5:
				manaCost1 = 20;
				break;
			case 6:
				manaCost1 = 20;
				break;
			case 7:
				manaCost1 = 15;
				break;
			case 8:
				manaCost1 = 35;
				break;
			case 9:
				manaCost1 = 15;
				break;
			case 10:
				manaCost1 = 40;
				break;
			case 11:
				manaCost1 = 45;
				break;
			case 12:
				manaCost1 = 60;
				break;
			case 13:
				manaCost1 = 30;
				break;
			case 14:
				manaCost1 = 75;
				break;
			case 15:
				manaCost1 = 25;
				break;
			case 16:
				manaCost1 = 30;
				break;
			case 17:
				manaCost1 = 55;
				break;
			case 18:
				manaCost1 = 60;
				break;
			case 19:
				manaCost1 = 35;
				break;
			case 20:
				manaCost1 = 75;
				break;
			// A tower number outside 1 to 20 keeps the starting 0, and the subtraction below is
			// still applied to it.
			default:
				break;
		}
		// The discount is a flat amount, the same for every tower, so it takes a larger share of
		// cheap skills. At level 5 it cuts tower 9's 15 by a third (to 10), but tower 14's 75 only
		// by a fifteenth (to 70).
		manaCost1 -= GameManager.Instance.bpRetentionLevel;
		return manaCost1;
	}

	/// <summary>
	/// Second-skill counterpart of getSkillManaCost1, using the same flat retention discount.
	/// getTowerSkill2 calls it to build its label, so changing a value here also changes that
	/// label. Tower 20's 150 is the largest cost in either table.
	/// </summary>
	public int getSkillManaCost2(int towerNum)
	{
		int manaCost2 = 0;

		switch (towerNum)
		{
			case 1:
				manaCost2 = 25;
				break;
			case 2:
				manaCost2 = 30;
				break;
			case 3:
				manaCost2 = 25;
				break;
			case 4:
				manaCost2 = 25;
				break;
			case 5:
				manaCost2 = 25;
				break;
			case 6:
				manaCost2 = 30;
				break;
			case 7:
				manaCost2 = 20;
				break;
			case 8:
				manaCost2 = 35;
				break;
			case 9:
				manaCost2 = 15;
				break;
			case 10:
				manaCost2 = 25;
				break;
			case 11:
				manaCost2 = 25;
				break;
			case 12:
				manaCost2 = 40;
				break;
			case 13:
				manaCost2 = 30;
				break;
			case 14:
				manaCost2 = 30;
				break;
			case 15:
				manaCost2 = 35;
				break;
			case 16:
				manaCost2 = 50;
				break;
			case 17:
				manaCost2 = 50;
				break;
			case 18:
				manaCost2 = 50;
				break;
			case 19:
				manaCost2 = 50;
				break;
			case 20:
				manaCost2 = 150;
				break;
			default:
				break;
		}
		// Example: tower 16 costs 50, so at retention level 3 this returns 47.
		manaCost2 -= GameManager.Instance.bpRetentionLevel;
		return manaCost2;
	}

	/// <summary>
	/// Writes the first skill's tooltip as an effect line, a newline, then a duration line.
	/// Percentages are a base value times spiritMult, formatted F0 so fractions are rounded away in
	/// the text. Durations come from getSkill1TimeActive, shown with two decimals. Towers 2, 5, 9,
	/// 10, 17 and 19 use fixed wording and ignore spiritMult.
	/// </summary>
	public string getTowerSkillDesc1(int towerNum)
	{
		string skillDesc1 = string.Empty;
		float scaledAmt = 0;
		// Only tower 4, which shows two scaled numbers, uses this second amount.
		float scaledAmt2 = 0;
		// Each Shaman's Spirit level adds 5% to every shown amount. For example, level 4 gives 1 +
		// 4 × 0.05 = 1.2. The float result can carry tiny binary errors, which the fixed-decimal
		// formats hide.
		float spiritMult = 1 + GameManager.Instance.bpShamansSpiritLevel * 0.05f;

		switch (towerNum)
		{
			case 1:
				// Example: at spirit level 4, 50 × 1.2 = 60, which the text shows as +60%.
				scaledAmt = 50f * spiritMult;
				skillDesc1 = "Increase all towers' damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 2:
				skillDesc1 = "This tower's frost effect slows enemy movement speed by 75%." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 3:
				scaledAmt = 100f * spiritMult;
				skillDesc1 = "Increase this tower's damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 4:
				// Both values come from the same multiplier, so at level 4 the text shows +240%
				// damage and +120% splash range. This skill lasts one attack, so no duration
				// lookup is made.
				scaledAmt = 200f * spiritMult;
				scaledAmt2 = 100f * spiritMult;
				skillDesc1 = "Increase this tower's damage by +" + scaledAmt.ToString("F0") + "% and splash range by +" + scaledAmt2.ToString("F0") + "%" + "." + "\n" + "Remains active for one attack" + ".";
				break;
			case 5:
				skillDesc1 = "This tower's poison effect does full damage per hit." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 6:
				scaledAmt = 100f * spiritMult;
				skillDesc1 = "Increase this tower's attack speed by " + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 7:
				scaledAmt = 100f * spiritMult;
				skillDesc1 = "Increase this tower's damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 8:
				// This amount is formatted with one decimal because the base is small. At level 3,
				// 10 × 1.15 = 11.5 and is shown as +11.5%, whereas F0 would lose the half percent.
				scaledAmt = 10f * spiritMult;
				skillDesc1 = "Increase all towers' critical hit chance by +" + scaledAmt.ToString("F1") + "%" + "." + "\n" + "Remains active " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 9:
				// The 2s stun and the one-attack duration are fixed text, so neither depends on
				// upgrades or on getSkill1TimeActive.
				skillDesc1 = "This tower's attacks will stun the enemy for 2s." + "\n" + "Remains active for one attack" + ".";
				break;
			case 10:
				skillDesc1 = "This tower's attacks will stun the enemy for 0.4s." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 11:
				scaledAmt = 75f * spiritMult;
				skillDesc1 = "Increase all gold dropped by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 12:
				scaledAmt = 100f * spiritMult;
				skillDesc1 = "Increase all towers' damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 13:
				scaledAmt = 50f * spiritMult;
				skillDesc1 = "Increase all poison type towers' damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 14:
				scaledAmt = 50f * spiritMult;
				skillDesc1 = "Increase all towers' damage to bosses by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 15:
				scaledAmt = 100f * spiritMult;
				skillDesc1 = "This tower's attacks deal " + scaledAmt.ToString("F0") + "% splash " + "damage." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 16:
				scaledAmt = 50f * spiritMult;
				skillDesc1 = "Increase " + "all multi type towers' damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 17:
				// Single-use effects show no duration, so getSkill1TimeActive is not called for
				// towers 17 and 19.
				skillDesc1 = "Instantly deplete 10% of all enemies' health." + "\n" + "Remains active for single use.";
				break;
			case 18:
				scaledAmt = 100f * spiritMult;
				skillDesc1 = "Increase all gold dropped by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 19:
				skillDesc1 = "Freeze all enemies in range for 2s." + "\n" + "Remains active for single use.";
				break;
			case 20:
				scaledAmt = 250f * spiritMult;
				skillDesc1 = "Increase all towers' damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill1TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			// Tower numbers outside 1 to 20 return the empty string.
			default:
				break;
		}
		return skillDesc1;
	}

	/// <summary>
	/// Builds the second skill's tooltip the same way as getTowerSkillDesc1, but times it with
	/// getSkill2TimeActive. Towers 3, 4, 5, 6, 13, 18, 19 and 20 use fixed wording. Towers 5, 18,
	/// 19 and 20 show no duration value.
	/// </summary>
	public string getTowerSkillDesc2(int towerNum)
	{
		string skillDesc2 = string.Empty;
		float scaledAmt = 0;
		float scaledAmt2 = 0;
		// Same formula as in getTowerSkillDesc1, recomputed here from the current
		// bpShamansSpiritLevel.
		float spiritMult = 1 + GameManager.Instance.bpShamansSpiritLevel * 0.05f;

		switch (towerNum)
		{
			case 1:
				scaledAmt = 50f * spiritMult;
				skillDesc2 = "Increase all gold dropped by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 2:
				scaledAmt = 50f * spiritMult;
				skillDesc2 = "Increase all frost type towers' damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 3:
				skillDesc2 = "This tower's attacks slow enemy movement speed by 33%." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 4:
				skillDesc2 = "This tower's attacks slow enemy movement speed by 75%." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 5:
				skillDesc2 = "This tower's attacks will trap an enemy for 1s." + "\n" + "Remains active for one attack" + ".";
				break;
			case 6:
				skillDesc2 = "This tower's attacks gain splash damage." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 7:
				// Range bonuses are in metres and shown with two decimals, so at level 4 the text
				// reads 0.5 × 1.2 = +0.60m.
				scaledAmt = 0.5f * spiritMult;
				skillDesc2 = "Increase all towers' range by +" + scaledAmt.ToString("F2") + "m" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 8:
				scaledAmt = 100f * spiritMult;
				skillDesc2 = "Increase all towers' critical hit damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 9:
				scaledAmt = 100f * spiritMult;
				skillDesc2 = "Increase this tower's damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 10:
				scaledAmt = 50f * spiritMult;
				skillDesc2 = "Increase all splash type towers' damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 11:
				scaledAmt = 100f * spiritMult;
				skillDesc2 = "Increase this tower's damage to bosses by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 12:
				// Tower 12 has double tower 7's range base, so at level 4 the text shows +1.20m.
				scaledAmt = 1f * spiritMult;
				skillDesc2 = "Increase all towers' range by +" + scaledAmt.ToString("F2") + "m" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 13:
				skillDesc2 = "This tower's poison effect does full damage per hit." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 14:
				scaledAmt = 50f * spiritMult;
				skillDesc2 = "Increase " + "all speed type towers' damage by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 15:
				scaledAmt = 100f * spiritMult;
				skillDesc2 = "This tower's splash range is increased by +" + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 16:
				scaledAmt = 100f * spiritMult;
				skillDesc2 = "Increase this tower's attack speed by " + scaledAmt.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 17:
				// Both numbers start from the same base and use the same multiplier, so they
				// always print equal. At level 2 the text reads +110% damage and 110% speed.
				scaledAmt = 100f * spiritMult;
				scaledAmt2 = 100f * spiritMult;
				skillDesc2 = "Increase this tower's damage by +" + scaledAmt.ToString("F0") + "% and speed by " + scaledAmt2.ToString("F0") + "%" + "." + "\n" + "Remains active for " + getSkill2TimeActive(towerNum).ToString("F2") + "s" + ".";
				break;
			case 18:
				// The three single-use skills have neither a scaled amount nor a duration lookup.
				skillDesc2 = "Apply poison effect to all enemies on screen." + "\n" + "Remains active for single use.";
				break;
			case 19:
				skillDesc2 = "Apply frost effect to all enemies on screen." + "\n" + "Remains active for single use.";
				break;
			case 20:
				skillDesc2 = "Instantly refill 50% of all towers' mana." + "\n" + "Remains active for single use.";
				break;
			// Tower numbers outside 1 to 20 return the empty string.
			default:
				break;
		}
		return skillDesc2;
	}

	/// <summary>
	/// Reads the passive level stored for one tower on GameManager.Instance, and unknown numbers
	/// return 0. Each case reads a separately named field, so adding a tower needs a new case here
	/// as well as in every other switch in this class.
	/// </summary>
	public int getTowerPassiveLevel(int towerNum)
	{
		int passiveLevel = 0;

		switch (towerNum)
		{
			case 1:
				passiveLevel = GameManager.Instance.tower1PassiveLevel;
				break;
			case 2:
				passiveLevel = GameManager.Instance.tower2PassiveLevel;
				break;
			case 3:
				passiveLevel = GameManager.Instance.tower3PassiveLevel;
				break;
			case 4:
				passiveLevel = GameManager.Instance.tower4PassiveLevel;
				break;
			case 5:
				passiveLevel = GameManager.Instance.tower5PassiveLevel;
				break;
			case 6:
				passiveLevel = GameManager.Instance.tower6PassiveLevel;
				break;
			case 7:
				passiveLevel = GameManager.Instance.tower7PassiveLevel;
				break;
			case 8:
				passiveLevel = GameManager.Instance.tower8PassiveLevel;
				break;
			case 9:
				passiveLevel = GameManager.Instance.tower9PassiveLevel;
				break;
			case 10:
				passiveLevel = GameManager.Instance.tower10PassiveLevel;
				break;
			case 11:
				passiveLevel = GameManager.Instance.tower11PassiveLevel;
				break;
			case 12:
				passiveLevel = GameManager.Instance.tower12PassiveLevel;
				break;
			case 13:
				passiveLevel = GameManager.Instance.tower13PassiveLevel;
				break;
			case 14:
				passiveLevel = GameManager.Instance.tower14PassiveLevel;
				break;
			case 15:
				passiveLevel = GameManager.Instance.tower15PassiveLevel;
				break;
			case 16:
				passiveLevel = GameManager.Instance.tower16PassiveLevel;
				break;
			case 17:
				passiveLevel = GameManager.Instance.tower17PassiveLevel;
				break;
			case 18:
				passiveLevel = GameManager.Instance.tower18PassiveLevel;
				break;
			case 19:
				passiveLevel = GameManager.Instance.tower19PassiveLevel;
				break;
			case 20:
				passiveLevel = GameManager.Instance.tower20PassiveLevel;
				break;
			default:
				break;
		}
		return passiveLevel;
	}

	/// <summary>
	/// Fetches the tower's passive title from GameManager.Instance, then replaces a known title
	/// with its full description. The comparisons are exact and case-sensitive. A title that is not
	/// one of the ten listed is returned unchanged. An unknown tower number returns the empty
	/// string, because no title matches it.
	/// </summary>
	public string getPassiveSkillDesc(int towerNum)
	{
		string passiveSkillDesc = string.Empty;

		switch (towerNum)
		{
			case 1:
				passiveSkillDesc = GameManager.Instance.tower1PassiveSkillTitle;
				break;
			case 2:
				passiveSkillDesc = GameManager.Instance.tower2PassiveSkillTitle;
				break;
			case 3:
				passiveSkillDesc = GameManager.Instance.tower3PassiveSkillTitle;
				break;
			case 4:
				passiveSkillDesc = GameManager.Instance.tower4PassiveSkillTitle;
				break;
			case 5:
				passiveSkillDesc = GameManager.Instance.tower5PassiveSkillTitle;
				break;
			case 6:
				passiveSkillDesc = GameManager.Instance.tower6PassiveSkillTitle;
				break;
			case 7:
				passiveSkillDesc = GameManager.Instance.tower7PassiveSkillTitle;
				break;
			case 8:
				passiveSkillDesc = GameManager.Instance.tower8PassiveSkillTitle;
				break;
			case 9:
				passiveSkillDesc = GameManager.Instance.tower9PassiveSkillTitle;
				break;
			case 10:
				passiveSkillDesc = GameManager.Instance.tower10PassiveSkillTitle;
				break;
			case 11:
				passiveSkillDesc = GameManager.Instance.tower11PassiveSkillTitle;
				break;
			case 12:
				passiveSkillDesc = GameManager.Instance.tower12PassiveSkillTitle;
				break;
			case 13:
				passiveSkillDesc = GameManager.Instance.tower13PassiveSkillTitle;
				break;
			case 14:
				passiveSkillDesc = GameManager.Instance.tower14PassiveSkillTitle;
				break;
			case 15:
				passiveSkillDesc = GameManager.Instance.tower15PassiveSkillTitle;
				break;
			case 16:
				passiveSkillDesc = GameManager.Instance.tower16PassiveSkillTitle;
				break;
			case 17:
				passiveSkillDesc = GameManager.Instance.tower17PassiveSkillTitle;
				break;
			case 18:
				passiveSkillDesc = GameManager.Instance.tower18PassiveSkillTitle;
				break;
			case 19:
				passiveSkillDesc = GameManager.Instance.tower19PassiveSkillTitle;
				break;
			case 20:
				passiveSkillDesc = GameManager.Instance.tower20PassiveSkillTitle;
				break;
			default:
				break;
		}

		// Unlike the active skills, these bonus numbers are literals. They are not scaled by
		// bpShamansSpiritLevel and do not depend on getTowerPassiveLevel.
		if (passiveSkillDesc == "Blessed")
		{
			passiveSkillDesc = "Blessed: Increase this tower's critical hit chance by +2.5%";
		}
		else if (passiveSkillDesc == "Striker")
		{
			passiveSkillDesc = "Striker: Increase this tower's critical hit damage by +75%";
		}
		else if (passiveSkillDesc == "Loner")
		{
			passiveSkillDesc = "Loner: Increase this tower's base damage by +200%";
		}
		else if (passiveSkillDesc == "Supporter")
		{
			passiveSkillDesc = "Supporter: Increase all towers' base damage by +25%";
		}
		else if (passiveSkillDesc == "Longshot")
		{
			passiveSkillDesc = "Longshot: Increase this tower's range by +0.10m";
		}
		else if (passiveSkillDesc == "Alchemist")
		{
			passiveSkillDesc = "Alchemist: Increase the gold dropped from enemies by +15%";
		}
		else if (passiveSkillDesc == "Shaman")
		{
			passiveSkillDesc = "Shaman: Increase this tower's mana by +20";
		}
		else if (passiveSkillDesc == "Mentor")
		{
			passiveSkillDesc = "Mentor: Increase all towers' mana by +5";
		}
		else if (passiveSkillDesc == "Milestone")
		{
			passiveSkillDesc = "Milestone: Increase this tower's base damage by +750%";
		}
		else if (passiveSkillDesc == "Master")
		{
			// Master is the last title checked. Anything after it in the chain falls through and
			// is returned as stored.
			passiveSkillDesc = "Master: Increase ALL this tower's damage by +4000%";
		}
		return passiveSkillDesc;
	}

	/// <summary>
	/// Applies numTimes level-ups to one tower by writing directly to GameManager.Instance. The
	/// tower-level achievement counter and, when active, mission 4's counter are raised once by the
	/// whole numTimes before the loop. The loop then repeats the per-level growth, so each level
	/// compounds on the previous, already rounded result.
	/// </summary>
	private void levelUpTower(int towerNum, int numTimes)
	{
		GameManager.Instance.achTowerLevels += numTimes;

		// Mission 4 counts tower levels only while its title is exactly "towers"; otherwise only
		// the achievement counter moves.
		if (GameManager.Instance.mission4Title == "towers")
		{
			GameManager.Instance.mission4Value1 += numTimes;
		}
		// Counts completed passes of the growth step below.
		int count = 0;
		// The do-while body runs before count is compared, and passes repeat until count reaches
		// numTimes.
		do
		{
			switch (towerNum)
			{
				case 1:
					// Each level multiplies damage by 1.08 and adds the tower's initial damage.
					// Example: base 10 with initial 10 gives 10 × 1.08 + 10 = 20.8, rounded to 21,
					// and the next level gives 21 × 1.08 + 10 = 32.68, rounded to 33.
					GameManager.Instance.tower1BaseDmg = GameManager.Instance.tower1BaseDmg * 1.08 + GameManager.Instance.tower1InitialDmg;
					// Math.Round with no mode rounds halves to the nearest even whole number, so
					// 22.5 becomes 22 and 23.5 becomes 24. Rounding on every level keeps the
					// stored damage whole, and the next level builds on the rounded number.
					GameManager.Instance.tower1BaseDmg = Math.Round(GameManager.Instance.tower1BaseDmg);
					// Cost grows 12% per level and is then rounded. For example, 100 becomes 112,
					// then 112 × 1.12 = 125.44 is stored as 125.
					GameManager.Instance.tower1BaseCost = GameManager.Instance.tower1BaseCost * 1.12;
					GameManager.Instance.tower1BaseCost = Math.Round(GameManager.Instance.tower1BaseCost);
					// The level field rises by exactly one per pass, after damage and cost have
					// been updated for that pass.
					GameManager.Instance.tower1Level++;
					break;
				case 2:
					GameManager.Instance.tower2BaseDmg = GameManager.Instance.tower2BaseDmg * 1.08 + GameManager.Instance.tower2InitialDmg;
					GameManager.Instance.tower2BaseDmg = Math.Round(GameManager.Instance.tower2BaseDmg);
					GameManager.Instance.tower2BaseCost = GameManager.Instance.tower2BaseCost * 1.12;
					GameManager.Instance.tower2BaseCost = Math.Round(GameManager.Instance.tower2BaseCost);
					GameManager.Instance.tower2Level++;
					break;
				case 3:
					GameManager.Instance.tower3BaseDmg = GameManager.Instance.tower3BaseDmg * 1.08 + GameManager.Instance.tower3InitialDmg;
					GameManager.Instance.tower3BaseDmg = Math.Round(GameManager.Instance.tower3BaseDmg);
					GameManager.Instance.tower3BaseCost = GameManager.Instance.tower3BaseCost * 1.12;
					GameManager.Instance.tower3BaseCost = Math.Round(GameManager.Instance.tower3BaseCost);
					GameManager.Instance.tower3Level++;
					break;
				case 4:
					GameManager.Instance.tower4BaseDmg = GameManager.Instance.tower4BaseDmg * 1.08 + GameManager.Instance.tower4InitialDmg;
					GameManager.Instance.tower4BaseDmg = Math.Round(GameManager.Instance.tower4BaseDmg);
					GameManager.Instance.tower4BaseCost = GameManager.Instance.tower4BaseCost * 1.12;
					GameManager.Instance.tower4BaseCost = Math.Round(GameManager.Instance.tower4BaseCost);
					GameManager.Instance.tower4Level++;
					break;
				case 5:
					GameManager.Instance.tower5BaseDmg = GameManager.Instance.tower5BaseDmg * 1.08 + GameManager.Instance.tower5InitialDmg;
					GameManager.Instance.tower5BaseDmg = Math.Round(GameManager.Instance.tower5BaseDmg);
					GameManager.Instance.tower5BaseCost = GameManager.Instance.tower5BaseCost * 1.12;
					GameManager.Instance.tower5BaseCost = Math.Round(GameManager.Instance.tower5BaseCost);
					GameManager.Instance.tower5Level++;
					break;
				case 6:
					GameManager.Instance.tower6BaseDmg = GameManager.Instance.tower6BaseDmg * 1.08 + GameManager.Instance.tower6InitialDmg;
					GameManager.Instance.tower6BaseDmg = Math.Round(GameManager.Instance.tower6BaseDmg);
					GameManager.Instance.tower6BaseCost = GameManager.Instance.tower6BaseCost * 1.12;
					GameManager.Instance.tower6BaseCost = Math.Round(GameManager.Instance.tower6BaseCost);
					GameManager.Instance.tower6Level++;
					break;
				case 7:
					GameManager.Instance.tower7BaseDmg = GameManager.Instance.tower7BaseDmg * 1.08 + GameManager.Instance.tower7InitialDmg;
					GameManager.Instance.tower7BaseDmg = Math.Round(GameManager.Instance.tower7BaseDmg);
					GameManager.Instance.tower7BaseCost = GameManager.Instance.tower7BaseCost * 1.12;
					GameManager.Instance.tower7BaseCost = Math.Round(GameManager.Instance.tower7BaseCost);
					GameManager.Instance.tower7Level++;
					break;
				case 8:
					GameManager.Instance.tower8BaseDmg = GameManager.Instance.tower8BaseDmg * 1.08 + GameManager.Instance.tower8InitialDmg;
					GameManager.Instance.tower8BaseDmg = Math.Round(GameManager.Instance.tower8BaseDmg);
					GameManager.Instance.tower8BaseCost = GameManager.Instance.tower8BaseCost * 1.12;
					GameManager.Instance.tower8BaseCost = Math.Round(GameManager.Instance.tower8BaseCost);
					GameManager.Instance.tower8Level++;
					break;
				case 9:
					GameManager.Instance.tower9BaseDmg = GameManager.Instance.tower9BaseDmg * 1.08 + GameManager.Instance.tower9InitialDmg;
					GameManager.Instance.tower9BaseDmg = Math.Round(GameManager.Instance.tower9BaseDmg);
					GameManager.Instance.tower9BaseCost = GameManager.Instance.tower9BaseCost * 1.12;
					GameManager.Instance.tower9BaseCost = Math.Round(GameManager.Instance.tower9BaseCost);
					GameManager.Instance.tower9Level++;
					break;
				case 10:
					GameManager.Instance.tower10BaseDmg = GameManager.Instance.tower10BaseDmg * 1.08 + GameManager.Instance.tower10InitialDmg;
					GameManager.Instance.tower10BaseDmg = Math.Round(GameManager.Instance.tower10BaseDmg);
					GameManager.Instance.tower10BaseCost = GameManager.Instance.tower10BaseCost * 1.12;
					GameManager.Instance.tower10BaseCost = Math.Round(GameManager.Instance.tower10BaseCost);
					GameManager.Instance.tower10Level++;
					break;
				case 11:
					GameManager.Instance.tower11BaseDmg = GameManager.Instance.tower11BaseDmg * 1.08 + GameManager.Instance.tower11InitialDmg;
					GameManager.Instance.tower11BaseDmg = Math.Round(GameManager.Instance.tower11BaseDmg);
					GameManager.Instance.tower11BaseCost = GameManager.Instance.tower11BaseCost * 1.12;
					GameManager.Instance.tower11BaseCost = Math.Round(GameManager.Instance.tower11BaseCost);
					GameManager.Instance.tower11Level++;
					break;
				case 12:
					GameManager.Instance.tower12BaseDmg = GameManager.Instance.tower12BaseDmg * 1.08 + GameManager.Instance.tower12InitialDmg;
					GameManager.Instance.tower12BaseDmg = Math.Round(GameManager.Instance.tower12BaseDmg);
					GameManager.Instance.tower12BaseCost = GameManager.Instance.tower12BaseCost * 1.12;
					GameManager.Instance.tower12BaseCost = Math.Round(GameManager.Instance.tower12BaseCost);
					GameManager.Instance.tower12Level++;
					break;
				case 13:
					GameManager.Instance.tower13BaseDmg = GameManager.Instance.tower13BaseDmg * 1.08 + GameManager.Instance.tower13InitialDmg;
					GameManager.Instance.tower13BaseDmg = Math.Round(GameManager.Instance.tower13BaseDmg);
					GameManager.Instance.tower13BaseCost = GameManager.Instance.tower13BaseCost * 1.12;
					GameManager.Instance.tower13BaseCost = Math.Round(GameManager.Instance.tower13BaseCost);
					GameManager.Instance.tower13Level++;
					break;
				case 14:
					GameManager.Instance.tower14BaseDmg = GameManager.Instance.tower14BaseDmg * 1.08 + GameManager.Instance.tower14InitialDmg;
					GameManager.Instance.tower14BaseDmg = Math.Round(GameManager.Instance.tower14BaseDmg);
					GameManager.Instance.tower14BaseCost = GameManager.Instance.tower14BaseCost * 1.12;
					GameManager.Instance.tower14BaseCost = Math.Round(GameManager.Instance.tower14BaseCost);
					GameManager.Instance.tower14Level++;
					break;
				case 15:
					GameManager.Instance.tower15BaseDmg = GameManager.Instance.tower15BaseDmg * 1.08 + GameManager.Instance.tower15InitialDmg;
					GameManager.Instance.tower15BaseDmg = Math.Round(GameManager.Instance.tower15BaseDmg);
					GameManager.Instance.tower15BaseCost = GameManager.Instance.tower15BaseCost * 1.12;
					GameManager.Instance.tower15BaseCost = Math.Round(GameManager.Instance.tower15BaseCost);
					GameManager.Instance.tower15Level++;
					break;
				case 16:
					GameManager.Instance.tower16BaseDmg = GameManager.Instance.tower16BaseDmg * 1.08 + GameManager.Instance.tower16InitialDmg;
					GameManager.Instance.tower16BaseDmg = Math.Round(GameManager.Instance.tower16BaseDmg);
					GameManager.Instance.tower16BaseCost = GameManager.Instance.tower16BaseCost * 1.12;
					GameManager.Instance.tower16BaseCost = Math.Round(GameManager.Instance.tower16BaseCost);
					GameManager.Instance.tower16Level++;
					break;
				case 17:
					GameManager.Instance.tower17BaseDmg = GameManager.Instance.tower17BaseDmg * 1.08 + GameManager.Instance.tower17InitialDmg;
					GameManager.Instance.tower17BaseDmg = Math.Round(GameManager.Instance.tower17BaseDmg);
					GameManager.Instance.tower17BaseCost = GameManager.Instance.tower17BaseCost * 1.12;
					GameManager.Instance.tower17BaseCost = Math.Round(GameManager.Instance.tower17BaseCost);
					GameManager.Instance.tower17Level++;
					break;
				case 18:
					GameManager.Instance.tower18BaseDmg = GameManager.Instance.tower18BaseDmg * 1.08 + GameManager.Instance.tower18InitialDmg;
					GameManager.Instance.tower18BaseDmg = Math.Round(GameManager.Instance.tower18BaseDmg);
					GameManager.Instance.tower18BaseCost = GameManager.Instance.tower18BaseCost * 1.12;
					GameManager.Instance.tower18BaseCost = Math.Round(GameManager.Instance.tower18BaseCost);
					GameManager.Instance.tower18Level++;
					break;
				case 19:
					GameManager.Instance.tower19BaseDmg = GameManager.Instance.tower19BaseDmg * 1.08 + GameManager.Instance.tower19InitialDmg;
					GameManager.Instance.tower19BaseDmg = Math.Round(GameManager.Instance.tower19BaseDmg);
					GameManager.Instance.tower19BaseCost = GameManager.Instance.tower19BaseCost * 1.12;
					GameManager.Instance.tower19BaseCost = Math.Round(GameManager.Instance.tower19BaseCost);
					GameManager.Instance.tower19Level++;
					break;
				case 20:
					GameManager.Instance.tower20BaseDmg = GameManager.Instance.tower20BaseDmg * 1.08 + GameManager.Instance.tower20InitialDmg;
					GameManager.Instance.tower20BaseDmg = Math.Round(GameManager.Instance.tower20BaseDmg);
					GameManager.Instance.tower20BaseCost = GameManager.Instance.tower20BaseCost * 1.12;
					GameManager.Instance.tower20BaseCost = Math.Round(GameManager.Instance.tower20BaseCost);
					GameManager.Instance.tower20Level++;
					break;
				// An unknown tower number changes nothing inside the loop, although the counters
				// above have already been raised by numTimes.
				default:
					break;
			}
			// Counts this pass so the loop condition can compare it with numTimes.
			count++;
		} while (count < numTimes);
	}
}
