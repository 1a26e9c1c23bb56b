/*
 * Reward and difficulty formulas. Chest gold scales the enemy gold drop by additive bonuses and by
 * chest chance above 100. Gem and orb payouts apply purchased boosts under a 2,000,000,000 cap.
 * Enemy base HP is rebuilt wave by wave from 10. Chest gold depends on both getChestChance and
 * getEnemyGoldDrop, so changing either shifts chest payouts.
 */
using System;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	public double getEnemyChestGold()
	{
		float chestGoldMult = 10;
		float chestGoldBonus = 1f;
		chestGoldBonus += 0.02f * Instance.aura5Level;
		chestGoldBonus += 0.05f * Instance.bpRagsToRichesLevel;
		chestGoldBonus += 0.25f * Instance.treeSupport5;

		// Only towers with a tier above zero add their equipment's chestGold. For example,
		// aura5Level 5 with no towers gives a bonus of 1.1, so the chest multiplier becomes 11.
		if (tower1Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower1Equip.chestGold; }
		if (tower2Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower2Equip.chestGold; }
		if (tower3Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower3Equip.chestGold; }
		if (tower4Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower4Equip.chestGold; }
		if (tower5Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower5Equip.chestGold; }
		if (tower6Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower6Equip.chestGold; }
		if (tower7Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower7Equip.chestGold; }
		if (tower8Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower8Equip.chestGold; }
		if (tower9Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower9Equip.chestGold; }
		if (tower10Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower10Equip.chestGold; }
		if (tower11Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower11Equip.chestGold; }
		if (tower12Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower12Equip.chestGold; }
		if (tower13Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower13Equip.chestGold; }
		if (tower14Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower14Equip.chestGold; }
		if (tower15Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower15Equip.chestGold; }
		if (tower16Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower16Equip.chestGold; }
		if (tower17Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower17Equip.chestGold; }
		if (tower18Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower18Equip.chestGold; }
		if (tower19Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower19Equip.chestGold; }
		if (tower20Tier > 0) { chestGoldBonus += EquipmentManager.Instance.tower20Equip.chestGold; }

		chestGoldMult *= chestGoldBonus;

		float multiplier = 1f;
		// Excess chance adds 5 to the multiplier per 100 points over 100: a chance of 120 gives 1
		// + 0.2 * 5 = 2.
		if (getChestChance() > 100f)
		{
			float extraChance = (getChestChance() - 100f) * 0.01f;
			multiplier += extraChance * 5f;
		}

		// Example: a gold drop of 50, a chest multiplier of 11 and a factor of 2 give 1100. The
		// rounding drops fractions left by the float bonuses.
		double newAmount = getEnemyGoldDrop() * (chestGoldMult * multiplier);
		newAmount = Math.Round(newAmount, 0);

		return newAmount;
	}

	public float getChestChance()
	{
		float chestChance = 1;
		chestChance += 0.2f * Instance.aura6Level;
		chestChance += 0.5f * Instance.bpFavoredLevel;
		return chestChance;
	}

	/// <summary>
	/// Example: base 10, aura9Level 10 and iapGemsBoost 3 give 10 * 1.1 * 3 = 33. Clamping before
	/// the cast keeps the result inside int range, and the cast drops any fraction.
	/// </summary>
	public int getGemsAmount(int baseGems)
	{
		float newAmount = baseGems;
		float multiplier = 1;
		multiplier += 0.01f * Instance.aura9Level;
		multiplier += 0.05f * Instance.bpOpulenceLevel;
		multiplier += 0.05f * Instance.treeSupport6;
		newAmount *= multiplier *= iapGemsBoost;

		if (newAmount >= 2000000000) { newAmount = 2000000000; }
		
		return (int)newAmount;
	}

	public int getOrbsAmount(int onWave)
	{
		// One orb is granted per full 50 waves, so wave 149 gives 2. The room left under
		// 2,000,000,000 is divided by the boost before comparing, so an overflowing product is
		// never formed. When the boosted amount would pass the cap, the remaining room itself is
		// returned.
		int newAmount = onWave / 50;

		if (newAmount >= ((2000000000 - orbsAmt) / iapOrbsBoost))
		{
			newAmount = (2000000000 - orbsAmt);
		}
		else
		{
			newAmount *= iapOrbsBoost;
		}

		return newAmount;
	}

	public void refreshEnemyHP()
	{
		Debug.Log("refreshing enemy hp");

		enemyBaseHp = 10;
		// HP is rebuilt from 10 on every call, with one multiply per wave. Rates are 1.5 up to
		// wave 5, 1.25 to 20, 1.19 to 50, 1.17 to 175, 1.15 to 400, then 1.14. Above wave 50,
		// every 25th wave uses a larger spike instead, the first at wave 75.
		for (int i = 2; i <= waveNumber; i++)
		{
			float multiplier = 0;

			if (i > 400)
			{
				multiplier = 1.14f;
				if (i % 25 == 0)
				{ multiplier = 1.6f; }
			}
			else if (i > 175)
			{
				multiplier = 1.15f;
				if (i % 25 == 0)
				{ multiplier = 1.7f; }
			}
			else if (i > 50)
			{
				multiplier = 1.17f;
				if (i % 25 == 0)
				{ multiplier = 1.85f; }
			}
			else if (i > 20)
			{
				multiplier = 1.19f;
			}
			else if (i > 5)
			{
				multiplier = 1.25f;
			}
			else
			{
				multiplier = 1.5f;
			}

			enemyBaseHp *= multiplier;
			// Math.Round rounds halves to even, and the rounded value feeds the next wave, so
			// waves 2 to 5 give 15, 22, 33 and 50.
			enemyBaseHp = System.Math.Round(enemyBaseHp, 0); 
		}
	}

	public string getRandomPassiveSkill()
	{
		string returningString = string.Empty;

		// The int overload of Random.Range excludes its upper bound, so values 0 to 7 each pick
		// one name and the default case is not reached.
		int randomSkill = UnityEngine.Random.Range(0, 8);
		switch (randomSkill)
		{
			//hp regen
			case 0:
				returningString = "Blessed";
				break;
			case 1:
				returningString = "Striker";
				break;
			case 2:
				returningString = "Loner";
				break;
			case 3:
				returningString = "Supporter";
				break;
			case 4:
				returningString = "Longshot";
				break;
			case 5:
				returningString = "Alchemist";
				break;
			case 6:
				returningString = "Shaman";
				break;
			case 7:
				returningString = "Mentor";
				break;

			default:
				break;
		}

		return returningString;
	}
}
