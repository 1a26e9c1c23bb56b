/*
 * Works out per-tower figures for towers numbered 1 to 20 from state on GameManager.Instance and
 * EquipmentManager.Instance. Range and max mana start from a per-tower value, add that tower's
 * equipment stat, and then add bonuses that apply to every tower. Speed, type text and the skill-1
 * label come from fixed tables, while tier and level are read straight from GameManager fields.
 * updateBaseNumbers is the one method that writes state: it scales the stored damage and cost of
 * each tier-0 tower by multipliers chosen from the current tier. A number outside 1 to 20 falls to
 * each switch's default, giving 0 or an empty string before any trailing shared bonus.
 */
using UnityEngine;

public partial class TowerManager : MonoBehaviour {

	/// <summary>
	/// Builds the range in steps: the tower's GameManager range, plus its equipment rangeStat, plus
	/// 0.02 per point of treeSpeed1 and/or treeMulti1 for some towers, then skill and blueprint
	/// bonuses shared by every tower. For example, tower 16 with base 3, rangeStat 0.5, treeSpeed1
	/// 5 and treeMulti1 2 reaches 3 + 0.5 + 0.1 + 0.04 = 3.64 before the shared bonuses after the
	/// switch.
	/// </summary>
	public float getTowerRange(int towerNum)
	{
		//Used to determine the range of ranged towers during the bulk of the game as well as special effects
		float towerRange = 0f;

		// The tree bonuses follow the types listed in getTowerTypes. Towers whose type text
		// includes Speed (3, 10, 14, 16, 17, 18, 20) add 0.02 × treeSpeed1. Towers whose text
		// includes Multi (6, 12, 13, 16, 17, 18) add 0.02 × treeMulti1. The two methods share no
		// data, so changing a tower's types there needs the matching change here.
		switch (towerNum) {

		case 1:
			// Each case reads only its own tower's pair of fields: the GameManager base range and
			// the rangeStat of that tower's equipment slot.
			towerRange = GameManager.Instance.tower1Range;
			towerRange = EquipmentManager.Instance.tower1Equip.rangeStat + towerRange;
			break;

		case 2:
			towerRange = GameManager.Instance.tower2Range;
			towerRange = EquipmentManager.Instance.tower2Equip.rangeStat + towerRange;
			break;

		case 3:
			towerRange = GameManager.Instance.tower3Range;
			towerRange = EquipmentManager.Instance.tower3Equip.rangeStat + towerRange;
			// Tower 3 is Speed-typed, so each treeSpeed1 point adds 0.02; 10 points add 0.2.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeSpeed1);
			break;

		case 4:
			towerRange = GameManager.Instance.tower4Range;
			towerRange = EquipmentManager.Instance.tower4Equip.rangeStat + towerRange;
			break;

		case 5:
			towerRange = GameManager.Instance.tower5Range;
			towerRange = EquipmentManager.Instance.tower5Equip.rangeStat + towerRange;
			break;

		case 6:
			towerRange = GameManager.Instance.tower6Range;
			towerRange = EquipmentManager.Instance.tower6Equip.rangeStat + towerRange;
			// Tower 6 is Multi-typed, so treeMulti1 adds 0.02 per point; 5 points add 0.1.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeMulti1);
			break;

		case 7:
			towerRange = GameManager.Instance.tower7Range;
			towerRange = EquipmentManager.Instance.tower7Equip.rangeStat + towerRange;
			break;

		case 8:
			towerRange = GameManager.Instance.tower8Range;
			towerRange = EquipmentManager.Instance.tower8Equip.rangeStat + towerRange;
			break;

		case 9:
			towerRange = GameManager.Instance.tower9Range;
			towerRange = EquipmentManager.Instance.tower9Equip.rangeStat + towerRange;
			break;

		case 10:
			towerRange = GameManager.Instance.tower10Range;
			towerRange = EquipmentManager.Instance.tower10Equip.rangeStat + towerRange;
			// Tower 10 (Splash, Speed) takes the treeSpeed1 bonus only.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeSpeed1);
			break;

		case 11:
			towerRange = GameManager.Instance.tower11Range;
			towerRange = EquipmentManager.Instance.tower11Equip.rangeStat + towerRange;
			break;

		case 12:
			towerRange = GameManager.Instance.tower12Range;
			towerRange = EquipmentManager.Instance.tower12Equip.rangeStat + towerRange;
			// Tower 12 (Sniper, Multi) takes the treeMulti1 bonus only.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeMulti1);
			break;

		case 13:
			towerRange = GameManager.Instance.tower13Range;
			towerRange = EquipmentManager.Instance.tower13Equip.rangeStat + towerRange;
			// Tower 13 lists Multi, so it gets the treeMulti1 bonus; its Normal and Poison types
			// add nothing to range.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeMulti1);
			break;

		case 14:
			towerRange = GameManager.Instance.tower14Range;
			towerRange = EquipmentManager.Instance.tower14Equip.rangeStat + towerRange;
			// Tower 14's Speed type brings the treeSpeed1 bonus; its Frost and Chaos types add
			// none.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeSpeed1);
			break;

		case 15:
			towerRange = GameManager.Instance.tower15Range;
			// Tower 15 lists neither Speed nor Multi, so its range here is only base plus
			// equipment.
			towerRange = EquipmentManager.Instance.tower15Equip.rangeStat + towerRange;
			break;

		case 16:
			towerRange = GameManager.Instance.tower16Range;
			towerRange = EquipmentManager.Instance.tower16Equip.rangeStat + towerRange;
			// Towers 16, 17 and 18 list both Speed and Multi and are the only ones adding both
			// tree bonuses; with 5 points in each, the pair adds 0.2.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeSpeed1);
			towerRange = towerRange + (0.02f * GameManager.Instance.treeMulti1);
			break;

		case 17:
			towerRange = GameManager.Instance.tower17Range;
			towerRange = EquipmentManager.Instance.tower17Equip.rangeStat + towerRange;
			// Tower 17 takes both bonuses, the same as 16 and 18.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeSpeed1);
			towerRange = towerRange + (0.02f * GameManager.Instance.treeMulti1);
			break;

		case 18:
			towerRange = GameManager.Instance.tower18Range;
			towerRange = EquipmentManager.Instance.tower18Equip.rangeStat + towerRange;
			// Tower 18 also takes both bonuses.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeSpeed1);
			towerRange = towerRange + (0.02f * GameManager.Instance.treeMulti1);
			break;

		case 19:
			// Tower 19 has no Speed or Multi type, so no tree bonus follows.
			towerRange = GameManager.Instance.tower19Range;
			towerRange = EquipmentManager.Instance.tower19Equip.rangeStat + towerRange;
			break;

		case 20:
			towerRange = GameManager.Instance.tower20Range;
			towerRange = EquipmentManager.Instance.tower20Equip.rangeStat + towerRange;
			// Tower 20 lists Speed but not Multi, so only treeSpeed1 applies.
			towerRange = towerRange + (0.02f * GameManager.Instance.treeSpeed1);
			break;

		// An unknown tower number leaves the range at 0. The code below still adds the skill and
		// blueprint bonuses, so the result can be above 0 for a number outside 1 to 20.
		default:
			break;
		}

		// Each bpShamansSpiritLevel point raises both skill bonuses by 5 percent. At level 4 the
		// modifier is 1.2, so Marine adds 0.6 and Sharpshooter adds 1.2.
		float spiritUpgradeModifier = 1 + (0.05f * GameManager.Instance.bpShamansSpiritLevel);
		// The two skill checks are independent and stack: with both active at spirit level 0, the
		// range grows by 1.5. They apply the same way to every tower number.
		if(skill2Marine.isActive){
			towerRange += (0.5f * spiritUpgradeModifier);
		}
		if(skill2Sharpshooter.isActive){
			towerRange += (1.0f * spiritUpgradeModifier);
		}

		// A flat addition applied last: bpLockedOnLevel 10 adds 0.5 to every tower's range.
		towerRange += (0.05f * GameManager.Instance.bpLockedOnLevel);

		return towerRange;
	}

	/// <summary>
	/// Returns a fixed per-tower value, from 0.33 for tower 3 up to 3 for tower 7. Unlike range and
	/// mana, nothing from equipment, passives or upgrades is applied here.
	/// </summary>
	public float getTowerSpeed(int towerNum)
	{
		float tempSpeed = 0f;

		switch (towerNum) {
		
		// Tower number 0 returns 0, the same as the default branch.
		case 0:
			break;

		case 1:
			tempSpeed = 1f;
			break;
		
		case 2:
			tempSpeed = 1.5f;
			break;
		
		case 3:
			// Tower 3 has the smallest value in the table.
			tempSpeed = 0.33f;
			break;
		
		case 4:
			tempSpeed = 2f;
			break;
		
		case 5:
			tempSpeed = 1.25f;
			break;
		
		case 6:
			tempSpeed = 1.5f;
			break;
		
		case 7:
			// Tower 7 has the largest value in the table.
			tempSpeed = 3f;
			break;
		
		case 8:
			tempSpeed = 1.5f;
			break;
		
		case 9:
			tempSpeed = 1.5f;
			break;
		
		case 10:
			tempSpeed = 0.75f;
			break;
		
		case 11:
			tempSpeed = 1.5f;
			break;
		
		case 12:
			tempSpeed = 2.25f;
			break;
		
		case 13:
			tempSpeed = 1.25f;
			break;
		
		case 14:
			tempSpeed = 0.75f;
			break;
		
		case 15:
			tempSpeed = 1.75f;
			break;
		
		case 16:
			tempSpeed = 0.75f;
			break;
		
		case 17:
			tempSpeed = 1f;
			break;
		
		case 18:
			tempSpeed = 1.25f;
			break;
		
		case 19:
			tempSpeed = 2f;
			break;
		
		case 20:
			tempSpeed = 1f;
			break;

		// Numbers above 20 or below 0 also return 0.
		default:
			break;
		}

		return tempSpeed;
	}

	/// <summary>
	/// Totals the mana as a per-tower base (30 to 150), plus that tower's passive mana, plus its
	/// equipment manaStat cast to int, then four bonuses shared by all towers. Example for tower 9
	/// with passive 5, manaStat 12.6, passiveAllTowerMana 3, aura7Level 2, bpMysticStaffLevel 4 and
	/// treeSupport3 1: 75 + 5 + 12 + 3 + 2 + 8 + 10 = 115.
	/// </summary>
	public int getTowerMaxMana(int towerNum){
		int tempMana = 0;
		
		switch (towerNum) {
		
			case 1:
				tempMana = 50;
				tempMana = tempMana + GameManager.Instance.passiveTower1Mana;
				// The (int) cast drops the fraction of manaStat, so 12.9 adds 12. It is applied to
				// the equipment stat alone, before the shared bonuses are added.
				tempMana = tempMana + (int)EquipmentManager.Instance.tower1Equip.manaStat;
				break;
			
			case 2:
				tempMana = 60;
				tempMana  = tempMana + GameManager.Instance.passiveTower2Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower2Equip.manaStat;
				break;
			
			case 3:
				tempMana = 40;
				tempMana  = tempMana + GameManager.Instance.passiveTower3Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower3Equip.manaStat;
				break;
			
			case 4:
				// Towers 4 and 6 share the lowest base mana, 30.
				tempMana = 30;
				tempMana  = tempMana + GameManager.Instance.passiveTower4Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower4Equip.manaStat;
				break;
			
			case 5:
				tempMana = 50;
				tempMana  = tempMana + GameManager.Instance.passiveTower5Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower5Equip.manaStat;
				break;
			
			case 6:
				tempMana = 30;
				tempMana  = tempMana + GameManager.Instance.passiveTower6Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower6Equip.manaStat;
				break;
			
			case 7:
				tempMana = 50;
				tempMana  = tempMana + GameManager.Instance.passiveTower7Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower7Equip.manaStat;
				break;
			
			case 8:
				tempMana = 50;
				tempMana  = tempMana + GameManager.Instance.passiveTower8Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower8Equip.manaStat;
				break;
			
			case 9:
				tempMana = 75;
				tempMana  = tempMana + GameManager.Instance.passiveTower9Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower9Equip.manaStat;
				break;
			
			case 10:
				tempMana = 50;
				tempMana  = tempMana + GameManager.Instance.passiveTower10Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower10Equip.manaStat;
				break;
			
			case 11:
				tempMana = 60;
				tempMana  = tempMana + GameManager.Instance.passiveTower11Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower11Equip.manaStat;
				break;
			
			case 12:
				tempMana = 75;
				tempMana  = tempMana + GameManager.Instance.passiveTower12Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower12Equip.manaStat;
				break;
			
			case 13:
				tempMana = 80;
				tempMana  = tempMana + GameManager.Instance.passiveTower13Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower13Equip.manaStat;
				break;
			
			case 14:
				tempMana = 80;
				tempMana  = tempMana + GameManager.Instance.passiveTower14Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower14Equip.manaStat;
				break;
			
			case 15:
				tempMana = 60;
				tempMana  = tempMana + GameManager.Instance.passiveTower15Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower15Equip.manaStat;
				break;
			
			case 16:
				tempMana = 70;
				tempMana  = tempMana + GameManager.Instance.passiveTower16Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower16Equip.manaStat;
				break;
			
			case 17:
				tempMana = 75;
				tempMana  = tempMana + GameManager.Instance.passiveTower17Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower17Equip.manaStat;
				break;
			
			case 18:
				tempMana = 100;
				tempMana  = tempMana + GameManager.Instance.passiveTower18Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower18Equip.manaStat;
				break;
			
			case 19:
				tempMana = 100;
				tempMana  = tempMana + GameManager.Instance.passiveTower19Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower19Equip.manaStat;
				break;
			
			case 20:
				// Tower 20 has the highest base mana, 150.
				tempMana = 150;
				tempMana  = tempMana + GameManager.Instance.passiveTower20Mana;
				tempMana = tempMana + (int)EquipmentManager.Instance.tower20Equip.manaStat;
				break;
			
			// An unknown number starts from 0 but still collects the shared bonuses below, so it
			// can return more than 0.
			default:
				break;
		}

		// The shared bonuses are added in the same way for every tower. passiveAllTowerMana counts
		// one for one, as does aura7Level on the next line.
		tempMana = tempMana + GameManager.Instance.passiveAllTowerMana;
		tempMana = tempMana + GameManager.Instance.aura7Level;
		// Mystic staff levels count double: level 4 adds 8.
		tempMana = tempMana + (2*GameManager.Instance.bpMysticStaffLevel);
		// Each treeSupport3 point is worth 10 mana, the largest per-point step in this total.
		tempMana = tempMana + (10 * GameManager.Instance.treeSupport3);

		return tempMana;
	}

	/// <summary>
	/// Rescales stored damage and cost for every tower whose tier is 0. InitialDmg and BaseDmg are
	/// multiplied by a damage modifier and BaseCost by a cost modifier, both picked from
	/// currentTier, and each result is rounded to a whole number. Values are overwritten in place,
	/// so each call multiplies again: two calls at tier 2 leave a tier-0 tower's BaseCost at about
	/// 36 times its earlier value, not 6.
	/// </summary>
	void updateBaseNumbers(){
		// These defaults stay in use when currentTier matches none of 2 to 20. That covers tier 1
		// as well as 0, negative and higher tiers.
		double dmgModifier = 5;
		double costModifier = 5;

		if (GameManager.Instance.currentTier == 2) {
			// In every branch from tier 2 to 20 the cost modifier is larger than the damage
			// modifier; only the default pair is equal. The default damage modifier of 5 is larger
			// than the ones for tiers 2 and 3.
			dmgModifier = 3.3;
			costModifier = 6;
		}
		else if (GameManager.Instance.currentTier == 3) {
			dmgModifier = 4.48;
			costModifier = 8;
		}
		else if (GameManager.Instance.currentTier == 4) {
			dmgModifier = 5.7;
			costModifier = 10;
		}
		else if (GameManager.Instance.currentTier == 5) {
			dmgModifier = 8.7;
			costModifier = 15;
		}
		else if (GameManager.Instance.currentTier == 6) {
			dmgModifier = 14.75;
			costModifier = 25;
		}
		else if (GameManager.Instance.currentTier == 7) {
			dmgModifier = 24;
			costModifier = 40;
		}
		else if (GameManager.Instance.currentTier == 8) {
			dmgModifier = 36.6;
			costModifier = 60;
		}
		else if (GameManager.Instance.currentTier == 9) {
			dmgModifier = 52.7;
			costModifier = 85;
		}
		else if (GameManager.Instance.currentTier == 10) {
			dmgModifier = 72.45;
			costModifier = 115;
		}
		else if (GameManager.Instance.currentTier == 11) {
			dmgModifier = 96;
			costModifier = 150;
		}
		else if (GameManager.Instance.currentTier == 12) {
			dmgModifier = 130;
			costModifier = 200;
		}
		else if (GameManager.Instance.currentTier == 13) {
			dmgModifier = 165;
			costModifier = 250;
		}
		else if (GameManager.Instance.currentTier == 14) {
			dmgModifier = 234.5;
			costModifier = 350;
		}
		else if (GameManager.Instance.currentTier == 15) {
			dmgModifier = 306;
			costModifier = 450;
		}
		else if (GameManager.Instance.currentTier == 16) {
			dmgModifier = 414;
			costModifier = 600;
		}
		else if (GameManager.Instance.currentTier == 17) {
			dmgModifier = 525;
			costModifier = 750;
		}
		else if (GameManager.Instance.currentTier == 18) {
			dmgModifier = 710;
			costModifier = 1000;
		}
		else if (GameManager.Instance.currentTier == 19) {
			dmgModifier = 1095;
			costModifier = 1500;
		}
		else if (GameManager.Instance.currentTier == 20) {
			// Tier 20 is the last branch; a higher tier falls back to the 5 and 5 defaults set
			// above.
			dmgModifier = 1875;
			costModifier = 2500;
		}

		// Only towers still at tier 0 are rescaled; a tower whose tier has been raised keeps its
		// current numbers.
		if (GameManager.Instance.tower1Tier == 0) {
			GameManager.Instance.tower1InitialDmg = GameManager.Instance.tower1InitialDmg * dmgModifier;
			// System.Math.Round with 0 digits rounds halves to the even neighbour by default, so
			// 12.5 becomes 12 and 13.5 becomes 14. Rounding happens right after each
			// multiplication.
			GameManager.Instance.tower1InitialDmg = System.Math.Round (GameManager.Instance.tower1InitialDmg, 0);
			
			// BaseDmg uses the same modifier as InitialDmg; at tier 2 a value of 12 becomes 39.6,
			// rounded to 40.
			GameManager.Instance.tower1BaseDmg = GameManager.Instance.tower1BaseDmg * dmgModifier;
			GameManager.Instance.tower1BaseDmg = System.Math.Round (GameManager.Instance.tower1BaseDmg, 0);
			
			// Cost uses the separate cost modifier; at tier 3 a BaseCost of 25 becomes 200.
			GameManager.Instance.tower1BaseCost = GameManager.Instance.tower1BaseCost * costModifier;
			GameManager.Instance.tower1BaseCost = System.Math.Round (GameManager.Instance.tower1BaseCost, 0);
		}

		if (GameManager.Instance.tower2Tier == 0) {
			GameManager.Instance.tower2InitialDmg = GameManager.Instance.tower2InitialDmg * dmgModifier;
			GameManager.Instance.tower2InitialDmg = System.Math.Round (GameManager.Instance.tower2InitialDmg, 0);
			
			GameManager.Instance.tower2BaseDmg = GameManager.Instance.tower2BaseDmg * dmgModifier;
			GameManager.Instance.tower2BaseDmg = System.Math.Round (GameManager.Instance.tower2BaseDmg, 0);
			
			GameManager.Instance.tower2BaseCost = GameManager.Instance.tower2BaseCost * costModifier;
			GameManager.Instance.tower2BaseCost = System.Math.Round (GameManager.Instance.tower2BaseCost, 0);
		}

		if (GameManager.Instance.tower3Tier == 0) {
			GameManager.Instance.tower3InitialDmg = GameManager.Instance.tower3InitialDmg * dmgModifier;
			GameManager.Instance.tower3InitialDmg = System.Math.Round (GameManager.Instance.tower3InitialDmg, 0);
			
			GameManager.Instance.tower3BaseDmg = GameManager.Instance.tower3BaseDmg * dmgModifier;
			GameManager.Instance.tower3BaseDmg = System.Math.Round (GameManager.Instance.tower3BaseDmg, 0);
			
			GameManager.Instance.tower3BaseCost = GameManager.Instance.tower3BaseCost * costModifier;
			GameManager.Instance.tower3BaseCost = System.Math.Round (GameManager.Instance.tower3BaseCost, 0);
		}

		if (GameManager.Instance.tower4Tier == 0) {
			GameManager.Instance.tower4InitialDmg = GameManager.Instance.tower4InitialDmg * dmgModifier;
			GameManager.Instance.tower4InitialDmg = System.Math.Round (GameManager.Instance.tower4InitialDmg, 0);
			
			GameManager.Instance.tower4BaseDmg = GameManager.Instance.tower4BaseDmg * dmgModifier;
			GameManager.Instance.tower4BaseDmg = System.Math.Round (GameManager.Instance.tower4BaseDmg, 0);
			
			GameManager.Instance.tower4BaseCost = GameManager.Instance.tower4BaseCost * costModifier;
			GameManager.Instance.tower4BaseCost = System.Math.Round (GameManager.Instance.tower4BaseCost, 0);
		}

		if (GameManager.Instance.tower5Tier == 0) {
			GameManager.Instance.tower5InitialDmg = GameManager.Instance.tower5InitialDmg * dmgModifier;
			GameManager.Instance.tower5InitialDmg = System.Math.Round (GameManager.Instance.tower5InitialDmg, 0);
			
			GameManager.Instance.tower5BaseDmg = GameManager.Instance.tower5BaseDmg * dmgModifier;
			GameManager.Instance.tower5BaseDmg = System.Math.Round (GameManager.Instance.tower5BaseDmg, 0);
			
			GameManager.Instance.tower5BaseCost = GameManager.Instance.tower5BaseCost * costModifier;
			GameManager.Instance.tower5BaseCost = System.Math.Round (GameManager.Instance.tower5BaseCost, 0);
		}

		if (GameManager.Instance.tower6Tier == 0) {
			GameManager.Instance.tower6InitialDmg = GameManager.Instance.tower6InitialDmg * dmgModifier;
			GameManager.Instance.tower6InitialDmg = System.Math.Round (GameManager.Instance.tower6InitialDmg, 0);
			
			GameManager.Instance.tower6BaseDmg = GameManager.Instance.tower6BaseDmg * dmgModifier;
			GameManager.Instance.tower6BaseDmg = System.Math.Round (GameManager.Instance.tower6BaseDmg, 0);
			
			GameManager.Instance.tower6BaseCost = GameManager.Instance.tower6BaseCost * costModifier;
			GameManager.Instance.tower6BaseCost = System.Math.Round (GameManager.Instance.tower6BaseCost, 0);
		}

		if (GameManager.Instance.tower7Tier == 0) {
			GameManager.Instance.tower7InitialDmg = GameManager.Instance.tower7InitialDmg * dmgModifier;
			GameManager.Instance.tower7InitialDmg = System.Math.Round (GameManager.Instance.tower7InitialDmg, 0);
			
			GameManager.Instance.tower7BaseDmg = GameManager.Instance.tower7BaseDmg * dmgModifier;
			GameManager.Instance.tower7BaseDmg = System.Math.Round (GameManager.Instance.tower7BaseDmg, 0);
			
			GameManager.Instance.tower7BaseCost = GameManager.Instance.tower7BaseCost * costModifier;
			GameManager.Instance.tower7BaseCost = System.Math.Round (GameManager.Instance.tower7BaseCost, 0);
		}

		if (GameManager.Instance.tower8Tier == 0) {
			GameManager.Instance.tower8InitialDmg = GameManager.Instance.tower8InitialDmg * dmgModifier;
			GameManager.Instance.tower8InitialDmg = System.Math.Round (GameManager.Instance.tower8InitialDmg, 0);
			
			GameManager.Instance.tower8BaseDmg = GameManager.Instance.tower8BaseDmg * dmgModifier;
			GameManager.Instance.tower8BaseDmg = System.Math.Round (GameManager.Instance.tower8BaseDmg, 0);
			
			GameManager.Instance.tower8BaseCost = GameManager.Instance.tower8BaseCost * costModifier;
			GameManager.Instance.tower8BaseCost = System.Math.Round (GameManager.Instance.tower8BaseCost, 0);
		}

		if (GameManager.Instance.tower9Tier == 0) {
			GameManager.Instance.tower9InitialDmg = GameManager.Instance.tower9InitialDmg * dmgModifier;
			GameManager.Instance.tower9InitialDmg = System.Math.Round (GameManager.Instance.tower9InitialDmg, 0);
			
			GameManager.Instance.tower9BaseDmg = GameManager.Instance.tower9BaseDmg * dmgModifier;
			GameManager.Instance.tower9BaseDmg = System.Math.Round (GameManager.Instance.tower9BaseDmg, 0);
			
			GameManager.Instance.tower9BaseCost = GameManager.Instance.tower9BaseCost * costModifier;
			GameManager.Instance.tower9BaseCost = System.Math.Round (GameManager.Instance.tower9BaseCost, 0);
		}

		if (GameManager.Instance.tower10Tier == 0) {
			GameManager.Instance.tower10InitialDmg = GameManager.Instance.tower10InitialDmg * dmgModifier;
			GameManager.Instance.tower10InitialDmg = System.Math.Round (GameManager.Instance.tower10InitialDmg, 0);
			
			GameManager.Instance.tower10BaseDmg = GameManager.Instance.tower10BaseDmg * dmgModifier;
			GameManager.Instance.tower10BaseDmg = System.Math.Round (GameManager.Instance.tower10BaseDmg, 0);
			
			GameManager.Instance.tower10BaseCost = GameManager.Instance.tower10BaseCost * costModifier;
			GameManager.Instance.tower10BaseCost = System.Math.Round (GameManager.Instance.tower10BaseCost, 0);
		}

		if (GameManager.Instance.tower11Tier == 0) {
			GameManager.Instance.tower11InitialDmg = GameManager.Instance.tower11InitialDmg * dmgModifier;
			GameManager.Instance.tower11InitialDmg = System.Math.Round (GameManager.Instance.tower11InitialDmg, 0);
			
			GameManager.Instance.tower11BaseDmg = GameManager.Instance.tower11BaseDmg * dmgModifier;
			GameManager.Instance.tower11BaseDmg = System.Math.Round (GameManager.Instance.tower11BaseDmg, 0);
			
			GameManager.Instance.tower11BaseCost = GameManager.Instance.tower11BaseCost * costModifier;
			GameManager.Instance.tower11BaseCost = System.Math.Round (GameManager.Instance.tower11BaseCost, 0);
		}

		if (GameManager.Instance.tower12Tier == 0) {
			GameManager.Instance.tower12InitialDmg = GameManager.Instance.tower12InitialDmg * dmgModifier;
			GameManager.Instance.tower12InitialDmg = System.Math.Round (GameManager.Instance.tower12InitialDmg, 0);
			
			GameManager.Instance.tower12BaseDmg = GameManager.Instance.tower12BaseDmg * dmgModifier;
			GameManager.Instance.tower12BaseDmg = System.Math.Round (GameManager.Instance.tower12BaseDmg, 0);
			
			GameManager.Instance.tower12BaseCost = GameManager.Instance.tower12BaseCost * costModifier;
			GameManager.Instance.tower12BaseCost = System.Math.Round (GameManager.Instance.tower12BaseCost, 0);
		}

		if (GameManager.Instance.tower13Tier == 0) {
			GameManager.Instance.tower13InitialDmg = GameManager.Instance.tower13InitialDmg * dmgModifier;
			GameManager.Instance.tower13InitialDmg = System.Math.Round (GameManager.Instance.tower13InitialDmg, 0);
			
			GameManager.Instance.tower13BaseDmg = GameManager.Instance.tower13BaseDmg * dmgModifier;
			GameManager.Instance.tower13BaseDmg = System.Math.Round (GameManager.Instance.tower13BaseDmg, 0);
			
			GameManager.Instance.tower13BaseCost = GameManager.Instance.tower13BaseCost * costModifier;
			GameManager.Instance.tower13BaseCost = System.Math.Round (GameManager.Instance.tower13BaseCost, 0);
		}

		if (GameManager.Instance.tower14Tier == 0) {
			GameManager.Instance.tower14InitialDmg = GameManager.Instance.tower14InitialDmg * dmgModifier;
			GameManager.Instance.tower14InitialDmg = System.Math.Round (GameManager.Instance.tower14InitialDmg, 0);
			
			GameManager.Instance.tower14BaseDmg = GameManager.Instance.tower14BaseDmg * dmgModifier;
			GameManager.Instance.tower14BaseDmg = System.Math.Round (GameManager.Instance.tower14BaseDmg, 0);
			
			GameManager.Instance.tower14BaseCost = GameManager.Instance.tower14BaseCost * costModifier;
			GameManager.Instance.tower14BaseCost = System.Math.Round (GameManager.Instance.tower14BaseCost, 0);
		}

		if (GameManager.Instance.tower15Tier == 0) {
			GameManager.Instance.tower15InitialDmg = GameManager.Instance.tower15InitialDmg * dmgModifier;
			GameManager.Instance.tower15InitialDmg = System.Math.Round (GameManager.Instance.tower15InitialDmg, 0);
			
			GameManager.Instance.tower15BaseDmg = GameManager.Instance.tower15BaseDmg * dmgModifier;
			GameManager.Instance.tower15BaseDmg = System.Math.Round (GameManager.Instance.tower15BaseDmg, 0);
			
			GameManager.Instance.tower15BaseCost = GameManager.Instance.tower15BaseCost * costModifier;
			GameManager.Instance.tower15BaseCost = System.Math.Round (GameManager.Instance.tower15BaseCost, 0);
		}

		if (GameManager.Instance.tower16Tier == 0) {
			GameManager.Instance.tower16InitialDmg = GameManager.Instance.tower16InitialDmg * dmgModifier;
			GameManager.Instance.tower16InitialDmg = System.Math.Round (GameManager.Instance.tower16InitialDmg, 0);
			
			GameManager.Instance.tower16BaseDmg = GameManager.Instance.tower16BaseDmg * dmgModifier;
			GameManager.Instance.tower16BaseDmg = System.Math.Round (GameManager.Instance.tower16BaseDmg, 0);
			
			GameManager.Instance.tower16BaseCost = GameManager.Instance.tower16BaseCost * costModifier;
			GameManager.Instance.tower16BaseCost = System.Math.Round (GameManager.Instance.tower16BaseCost, 0);
		}

		if (GameManager.Instance.tower17Tier == 0) {
			GameManager.Instance.tower17InitialDmg = GameManager.Instance.tower17InitialDmg * dmgModifier;
			GameManager.Instance.tower17InitialDmg = System.Math.Round (GameManager.Instance.tower17InitialDmg, 0);
			
			GameManager.Instance.tower17BaseDmg = GameManager.Instance.tower17BaseDmg * dmgModifier;
			GameManager.Instance.tower17BaseDmg = System.Math.Round (GameManager.Instance.tower17BaseDmg, 0);
			
			GameManager.Instance.tower17BaseCost = GameManager.Instance.tower17BaseCost * costModifier;
			GameManager.Instance.tower17BaseCost = System.Math.Round (GameManager.Instance.tower17BaseCost, 0);
		}

		if (GameManager.Instance.tower18Tier == 0) {
			GameManager.Instance.tower18InitialDmg = GameManager.Instance.tower18InitialDmg * dmgModifier;
			GameManager.Instance.tower18InitialDmg = System.Math.Round (GameManager.Instance.tower18InitialDmg, 0);
			
			GameManager.Instance.tower18BaseDmg = GameManager.Instance.tower18BaseDmg * dmgModifier;
			GameManager.Instance.tower18BaseDmg = System.Math.Round (GameManager.Instance.tower18BaseDmg, 0);
			
			GameManager.Instance.tower18BaseCost = GameManager.Instance.tower18BaseCost * costModifier;
			GameManager.Instance.tower18BaseCost = System.Math.Round (GameManager.Instance.tower18BaseCost, 0);
		}

		if (GameManager.Instance.tower19Tier == 0) {
			GameManager.Instance.tower19InitialDmg = GameManager.Instance.tower19InitialDmg * dmgModifier;
			GameManager.Instance.tower19InitialDmg = System.Math.Round (GameManager.Instance.tower19InitialDmg, 0);
			
			GameManager.Instance.tower19BaseDmg = GameManager.Instance.tower19BaseDmg * dmgModifier;
			GameManager.Instance.tower19BaseDmg = System.Math.Round (GameManager.Instance.tower19BaseDmg, 0);
			
			GameManager.Instance.tower19BaseCost = GameManager.Instance.tower19BaseCost * costModifier;
			GameManager.Instance.tower19BaseCost = System.Math.Round (GameManager.Instance.tower19BaseCost, 0);
		}

		// The twenty blocks are identical apart from field names. A new tower needs its own block
		// here as well as a case in each switch in this class.
		if (GameManager.Instance.tower20Tier == 0) {
			GameManager.Instance.tower20InitialDmg = GameManager.Instance.tower20InitialDmg * dmgModifier;
			GameManager.Instance.tower20InitialDmg = System.Math.Round (GameManager.Instance.tower20InitialDmg, 0);
			
			GameManager.Instance.tower20BaseDmg = GameManager.Instance.tower20BaseDmg * dmgModifier;
			GameManager.Instance.tower20BaseDmg = System.Math.Round (GameManager.Instance.tower20BaseDmg, 0);
			
			GameManager.Instance.tower20BaseCost = GameManager.Instance.tower20BaseCost * costModifier;
			GameManager.Instance.tower20BaseCost = System.Math.Round (GameManager.Instance.tower20BaseCost, 0);
		}
	}

	/// <summary>
	/// Picks one of eight passive-skill names, each with an equal 1-in-8 chance.
	/// </summary>
	public string getRandomPassiveSkill(){
		string passiveSkill = string.Empty;

		// UnityEngine's integer Random.Range excludes the upper bound, so randNum is 0 to 7 and
		// every case below can occur. Adding a ninth name means raising the 8 to 9.
		int randNum = Random.Range (0, 8);

		switch (randNum) {

		case 0:
			// Names are returned as bare words, without a prefix like the "Type: " text from
			// getTowerTypes.
			passiveSkill = "Blessed";
			break;

		case 1:
			passiveSkill = "Striker";
			break;

		case 2:
			passiveSkill = "Loner";
			break;

		case 3:
			passiveSkill = "Supporter";
			break;	

		case 4:
			passiveSkill = "Longshot";
			break;

		case 5:
			passiveSkill = "Alchemist";
			break;

		case 6:
			passiveSkill = "Shaman";
			break;	

		case 7:
			passiveSkill = "Mentor";
			break;

		// Not reached while the range stays 0 to 7; it would return the empty string.
		default:
			break;

		}
		
		return passiveSkill;
	}

    /// <summary>
    /// Returns the tier stored on GameManager for towers 1 to 20, and 0 for any other number.
    /// updateBaseNumbers treats tier 0 as not yet rescaled, so an unknown tower number here reads
    /// the same as a tier-0 tower.
    /// </summary>
    public int getTowerTier(int towerNum)
    {
        int towerTier = 0;

        switch (towerNum)
        {

            case 1:
                towerTier = GameManager.Instance.tower1Tier;
                break;

            case 2:
                towerTier = GameManager.Instance.tower2Tier;
                break;

            case 3:
                towerTier = GameManager.Instance.tower3Tier;
                break;

            case 4:
                towerTier = GameManager.Instance.tower4Tier;
                break;

            case 5:
                towerTier = GameManager.Instance.tower5Tier;
                break;

            case 6:
                towerTier = GameManager.Instance.tower6Tier;
                break;

            case 7:
                towerTier = GameManager.Instance.tower7Tier;
                break;

            case 8:
                towerTier = GameManager.Instance.tower8Tier;
                break;

            case 9:
                towerTier = GameManager.Instance.tower9Tier;
                break;

            case 10:
                towerTier = GameManager.Instance.tower10Tier;
                break;

            case 11:
                towerTier = GameManager.Instance.tower11Tier;
                break;

            case 12:
                towerTier = GameManager.Instance.tower12Tier;
                break;

            case 13:
                towerTier = GameManager.Instance.tower13Tier;
                break;

            case 14:
                towerTier = GameManager.Instance.tower14Tier;
                break;

            case 15:
                towerTier = GameManager.Instance.tower15Tier;
                break;

            case 16:
                towerTier = GameManager.Instance.tower16Tier;
                break;

            case 17:
                towerTier = GameManager.Instance.tower17Tier;
                break;

            case 18:
                towerTier = GameManager.Instance.tower18Tier;
                break;

            case 19:
                towerTier = GameManager.Instance.tower19Tier;
                break;

            case 20:
                towerTier = GameManager.Instance.tower20Tier;
                break;

            default:
                break;
        }

        return towerTier;
    }


    /// <summary>
    /// Uses the same lookup pattern as getTowerTier, reading each tower's Level field; numbers
    /// outside 1 to 20 give 0.
    /// </summary>
    public int getTowerLevel(int towerNum)
    {
        int towerLevel = 0;

        switch (towerNum)
        {

            case 1:
                towerLevel = GameManager.Instance.tower1Level;
                break;

            case 2:
                towerLevel = GameManager.Instance.tower2Level;
                break;

            case 3:
                towerLevel = GameManager.Instance.tower3Level;
                break;

            case 4:
                towerLevel = GameManager.Instance.tower4Level;
                break;

            case 5:
                towerLevel = GameManager.Instance.tower5Level;
                break;

            case 6:
                towerLevel = GameManager.Instance.tower6Level;
                break;

            case 7:
                towerLevel = GameManager.Instance.tower7Level;
                break;

            case 8:
                towerLevel = GameManager.Instance.tower8Level;
                break;

            case 9:
                towerLevel = GameManager.Instance.tower9Level;
                break;

            case 10:
                towerLevel = GameManager.Instance.tower10Level;
                break;

            case 11:
                towerLevel = GameManager.Instance.tower11Level;
                break;

            case 12:
                towerLevel = GameManager.Instance.tower12Level;
                break;

            case 13:
                towerLevel = GameManager.Instance.tower13Level;
                break;

            case 14:
                towerLevel = GameManager.Instance.tower14Level;
                break;

            case 15:
                towerLevel = GameManager.Instance.tower15Level;
                break;

            case 16:
                towerLevel = GameManager.Instance.tower16Level;
                break;

            case 17:
                towerLevel = GameManager.Instance.tower17Level;
                break;

            case 18:
                towerLevel = GameManager.Instance.tower18Level;
                break;

            case 19:
                towerLevel = GameManager.Instance.tower19Level;
                break;

            case 20:
                towerLevel = GameManager.Instance.tower20Level;
                break;

            default:
                break;
        }

        return towerLevel;
    }

    /// <summary>
    /// Returns display text beginning with "Type: ". Towers 1 to 8 have one type each, 9 to 12 have
    /// two, 13 to 16 three, and 17 to 20 four. The Speed and Multi entries match the towers that
    /// get tree bonuses in getTowerRange, but only because both are written by hand.
    /// </summary>
    public string getTowerTypes(int towerNum)
    {
        string towerTypes = string.Empty;

        switch (towerNum)
        {

            case 1:
                towerTypes = "Type: Normal";
                break;

            case 2:
                towerTypes = "Type: Frost";
                break;

            case 3:
                towerTypes = "Type: Speed";
                break;

            case 4:
                towerTypes = "Type: Splash";
                break;

            case 5:
                towerTypes = "Type: Poison";
                break;

            case 6:
                towerTypes = "Type: Multi";
                break;

            case 7:
                towerTypes = "Type: Sniper";
                break;

            case 8:
                towerTypes = "Type: Chaos";
                break;

            case 9:
                towerTypes = "Type: Normal, Frost";
                break;

            case 10:
                towerTypes = "Type: Splash, Speed";
                break;

            case 11:
                towerTypes = "Type: Poison, Chaos";
                break;

            case 12:
                towerTypes = "Type: Sniper, Multi";
                break;

            case 13:
                towerTypes = "Type: Normal, Multi, Poison";
                break;

            case 14:
                towerTypes = "Type: Frost, Speed, Chaos";
                break;

            case 15:
                towerTypes = "Type: Splash, Sniper, Poison";
                break;

            case 16:
                towerTypes = "Type: Speed, Normal, Multi";
                break;

            case 17:
                towerTypes = "Type: Frost, Normal, Speed, Multi";
                break;

            case 18:
                towerTypes = "Type: Poison, Sniper, Speed, Multi";
                break;

            case 19:
                towerTypes = "Type: Frost, Chaos, Splash, Sniper";
                break;

            case 20:
                towerTypes = "Type: Poison, Normal, Speed, Chaos";
                break;

            // Unknown numbers give an empty string, not a bare "Type: ".
            default:
                break;
        }

        return towerTypes;
    }

    /// <summary>
    /// Builds a two-line label: the skill name, a newline, then the number from getSkillManaCost1
    /// for the same tower followed by " Mana".
    /// </summary>
    public string getTowerSkill1(int towerNum)
    {
        string towerSkill1 = string.Empty;

        switch (towerNum)
        {

            case 1:
                // getSkillManaCost1 is called only inside a matching case, so it is never called
                // for an unknown number.
                towerSkill1 = "Bezerker" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 2:
                towerSkill1 = "Yielding Frost" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 3:
                towerSkill1 = "Savage Press" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 4:
                towerSkill1 = "Titanic Smash" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 5:
                towerSkill1 = "Inflicted Shot" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 6:
                towerSkill1 = "Superheated" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 7:
                towerSkill1 = "Bullet Frenzy" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 8:
                towerSkill1 = "Sacred Aim" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 9:
                towerSkill1 = "Hammer Throw" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 10:
                towerSkill1 = "Grip of Terror" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 11:
                towerSkill1 = "Goblin's Lust" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 12:
                towerSkill1 = "Godly Aim" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 13:
                towerSkill1 = "Poison Rally" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 14:
                towerSkill1 = "Hero's Might" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 15:
                towerSkill1 = "Rain of Fire" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 16:
                towerSkill1 = "Multi Rally" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 17:
                towerSkill1 = "Toxic Fumes" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 18:
                towerSkill1 = "Golden Touch" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 19:
                towerSkill1 = "Fatal Slam" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            case 20:
                towerSkill1 = "Hell's Weapons" + "\n" + getSkillManaCost1(towerNum) + " Mana";
                break;

            // The default returns an empty string with no mana line.
            default:
                break;
        }

        return towerSkill1;
    }
}
