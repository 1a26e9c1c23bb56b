/*
 * Restores the saved game from Unity's PlayerPrefs into fields of the partial GameManager class,
 * in one straight pass of reads. Every read passes a default, so a key that was never written
 * yields a starting value instead of failing. This is how a first install, or a save that lacks
 * newer keys, still ends up with every field set. Values that can outgrow int or float (gold, the
 * enemy HP and gold multipliers, tower damage and cost, lifetime gold) are stored as text and
 * converted with double.Parse. The method only reads the store. As its last step it calls loadV2
 * unless a version marker equals "X".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Takes no arguments and returns nothing; its result is the set of GameManager fields it
	/// assigns. Reads run strictly in source order. If double.Parse meets stored text that is not a
	/// number, it throws a FormatException. The fields above that point are then updated, while
	/// every later field, the loadV2 hand-off and the final log line are left untouched. Calling it
	/// again simply reassigns every field from the store, because every statement is a plain
	/// assignment and nothing accumulates.
	/// </summary>
	public void loadOldData() {    

		/* Gold is currency used for towers and upgrading them
		*
		*/

		goldAmt = double.Parse(PlayerPrefs.GetString("Gold", "50"));

		// Gems is rare currency used for aura's, blueprints and huge upgrades
		gemsAmt = PlayerPrefs.GetInt ("Gems", 0);

		// Scraps are rare currency used for buying temporary bosses
		scrapsAmt = PlayerPrefs.GetInt("Scraps", 0);

		// Rubies are premium currency purchased with money, you can also get some from ads
		rubiesAmt = PlayerPrefs.GetInt("Rubies", 0);

		// Orbs are another premium currency, you get them through missions or more rarely from ads
		orbsAmt = PlayerPrefs.GetInt ("Orbs", 0);

		// used to calculate simulation rewards while player is offline. Simulation reward is given upon game load
		timeAwayTime = PlayerPrefs.GetString ("Time Away Time", Convert.ToString(DateTime.Now));
		// The away time stamp above is text, but the away duration is an int number of seconds, so
		// it is held in a 32-bit int and reads 0 when never saved. The stamp's default comes from
		// Convert.ToString(DateTime.Now), which formats the current local time using the current
		// culture's date pattern. That default is computed on every call, even when the key
		// exists, because C# evaluates arguments before GetString decides which value to return.
		timeAwaySecs = PlayerPrefs.GetInt ("Time Away Secs", 0);

		/* a daily reward is given out the first time the player plays on a new day, whoever it also checks for consecutive
		* days played and will give a bonus reward for consecutive days played.
		*/
		lastDailyDate = PlayerPrefs.GetString ("Last Daily Date", Convert.ToString(DateTime.Now));
		// Read together with lastDailyDate above. The date text defaults to the current moment,
		// again through Convert.ToString(DateTime.Now), and the streak counter defaults to 0. A
		// save with neither key therefore starts with no consecutive days counted and a last-daily
		// value equal to the time of this load.
		consecDaysPlayed = PlayerPrefs.GetInt ("Consec Days Played", 0);

		// previously instituted a way to kick people out who were being cheaters but I had a bug where it occurred too frequently
		showCheaterPanel = PlayerPrefs.GetInt ("Show Cheater Panel", 0);

		// Panel flags are stored as ints because PlayerPrefs offers only int, float and string
		// getters and has no bool. The value 0 is what a fresh install reads.
		showRateMePanel = PlayerPrefs.GetInt ("Show Rate Me Panel", 0);
		// Kept apart from the rate-me panel flag, so showing the panel and having rated are
		// tracked as two separate int values. Both read 0 when never saved.
		hasRatedYet = PlayerPrefs.GetInt ("Has Rated Yet", 0);

		// WAVE HP/GOLD/TIER
		/* waveNumber shows what wave the player is on, which scales difficulty (HP) with each round.
		* enemyBaseHP is a multiplier for all enemies based on boss kills and difficulty mode (easy/normal/hard)
		* enemeyBaseGold is a multiplier for the base reward for each enemy killed based on boss kills and difficult
		* tier dictates which enemy models will appear based on how many bosses the player has defeated.
		*/
		waveNumber = PlayerPrefs.GetInt("Current Wave", 1);
		// PlayerPrefs has no double getter, so this multiplier is stored as text and parsed back.
		// On a new game the default text "10" becomes 10.0. double.Parse reads the text using the
		// current culture's number format.
		enemyBaseHp =  double.Parse(PlayerPrefs.GetString("Enemy Base HP", "10")); 
		// Uses the same text-to-double route as the HP multiplier, with default "1". That gives a
		// factor of 1.0 on a new game, so this value leaves per-kill gold unchanged until it is
		// raised.
		enemyBaseGold = double.Parse(PlayerPrefs.GetString("Enemy Base Gold", "1")); 
		// Wave and tier both default to 1 rather than 0, so a new game starts on the first wave
		// with the first tier of enemies. Both are plain ints and need no parsing.
		currentTier = PlayerPrefs.GetInt("Current Tier", 1);

		/* EQUIPMENT - each equipment item is a single number, representing an index in the corresponding equipment category
		* If its equal to -1 the tower doesn't have an item equipped in its slot. Also contains information for what tower each
		* item is equipped to.
		*/

		// tower 1 equipment
		tower1EquipName = PlayerPrefs.GetString("Tower 1 Equip Name", "Nothing"); 
		// Each tower's equipment is four parallel keys sharing the "Tower N Equip" prefix. A tower
		// never saved reads as name "Nothing", rarity "Common", tier 0 and level 0, so the rest of
		// GameManager sees a full record rather than missing keys. Adding a new equipment
		// attribute means adding a key and a field in each of the twenty tower blocks.
		tower1EquipRarity = PlayerPrefs.GetString("Tower 1 Equip Rarity", "Common"); 
		// Tier and level are plain ints defaulting to 0. Name and rarity are free text, and any
		// string saved under these keys is loaded as is; nothing here checks it against a list of
		// names or rarities.
		tower1EquipTier = PlayerPrefs.GetInt("Tower 1 Equip Tier", 0);
		tower1EquipLevel = PlayerPrefs.GetInt("Tower 1 Equip Level", 0);

		// tower 2 equipment
		tower2EquipName = PlayerPrefs.GetString("Tower 2 Equip Name", "Nothing"); 
		// Tower 2 follows the tower 1 layout exactly; only the number inside each key string
		// changes. PlayerPrefs matches keys exactly, including spaces and letter case. A typo in
		// one of these strings makes that tower quietly fall back to its defaults rather than
		// raise an error.
		tower2EquipRarity = PlayerPrefs.GetString("Tower 2 Equip Rarity", "Common"); 
		tower2EquipTier = PlayerPrefs.GetInt("Tower 2 Equip Tier", 0);
		tower2EquipLevel = PlayerPrefs.GetInt("Tower 2 Equip Level", 0);

		// tower 3 equipment
		tower3EquipName = PlayerPrefs.GetString("Tower 3 Equip Name", "Nothing"); 
		tower3EquipRarity = PlayerPrefs.GetString("Tower 3 Equip Rarity", "Common"); 
		tower3EquipTier = PlayerPrefs.GetInt("Tower 3 Equip Tier", 0);
		tower3EquipLevel = PlayerPrefs.GetInt("Tower 3 Equip Level", 0);

		// tower 4 equipment
		tower4EquipName = PlayerPrefs.GetString("Tower 4 Equip Name", "Nothing"); 
		tower4EquipRarity = PlayerPrefs.GetString("Tower 4 Equip Rarity", "Common"); 
		tower4EquipTier = PlayerPrefs.GetInt("Tower 4 Equip Tier", 0);
		tower4EquipLevel = PlayerPrefs.GetInt("Tower 4 Equip Level", 0);

		// tower 5 equipment
		tower5EquipName = PlayerPrefs.GetString("Tower 5 Equip Name", "Nothing"); 
		tower5EquipRarity = PlayerPrefs.GetString("Tower 5 Equip Rarity", "Common"); 
		tower5EquipTier = PlayerPrefs.GetInt("Tower 5 Equip Tier", 0);
		tower5EquipLevel = PlayerPrefs.GetInt("Tower 5 Equip Level", 0);

		// tower 6 equipment
		tower6EquipName = PlayerPrefs.GetString("Tower 6 Equip Name", "Nothing"); 
		tower6EquipRarity = PlayerPrefs.GetString("Tower 6 Equip Rarity", "Common"); 
		tower6EquipTier = PlayerPrefs.GetInt("Tower 6 Equip Tier", 0);
		tower6EquipLevel = PlayerPrefs.GetInt("Tower 6 Equip Level", 0);

		// tower 7 equipment
		tower7EquipName = PlayerPrefs.GetString("Tower 7 Equip Name", "Nothing"); 
		tower7EquipRarity = PlayerPrefs.GetString("Tower 7 Equip Rarity", "Common"); 
		tower7EquipTier = PlayerPrefs.GetInt("Tower 7 Equip Tier", 0);
		tower7EquipLevel = PlayerPrefs.GetInt("Tower 7 Equip Level", 0);

		// tower 8 equipment
		tower8EquipName = PlayerPrefs.GetString("Tower 8 Equip Name", "Nothing"); 
		tower8EquipRarity = PlayerPrefs.GetString("Tower 8 Equip Rarity", "Common"); 
		tower8EquipTier = PlayerPrefs.GetInt("Tower 8 Equip Tier", 0);
		tower8EquipLevel = PlayerPrefs.GetInt("Tower 8 Equip Level", 0);

		// tower 9 equipment
		tower9EquipName = PlayerPrefs.GetString("Tower 9 Equip Name", "Nothing"); 
		tower9EquipRarity = PlayerPrefs.GetString("Tower 9 Equip Rarity", "Common"); 
		tower9EquipTier = PlayerPrefs.GetInt("Tower 9 Equip Tier", 0);
		tower9EquipLevel = PlayerPrefs.GetInt("Tower 9 Equip Level", 0);

		// tower 10 equipment
		tower10EquipName = PlayerPrefs.GetString("Tower 10 Equip Name", "Nothing"); 
		// Two-digit towers use the same key format, with the number written without padding, as in
		// "Tower 10 Equip Rarity".
		tower10EquipRarity = PlayerPrefs.GetString("Tower 10 Equip Rarity", "Common"); 
		tower10EquipTier = PlayerPrefs.GetInt("Tower 10 Equip Tier", 0);
		tower10EquipLevel = PlayerPrefs.GetInt("Tower 10 Equip Level", 0);

		// tower 11 equipment
		tower11EquipName = PlayerPrefs.GetString("Tower 11 Equip Name", "Nothing"); 
		tower11EquipRarity = PlayerPrefs.GetString("Tower 11 Equip Rarity", "Common"); 
		tower11EquipTier = PlayerPrefs.GetInt("Tower 11 Equip Tier", 0);
		tower11EquipLevel = PlayerPrefs.GetInt("Tower 11 Equip Level", 0);

		// tower 12 equipment
		tower12EquipName = PlayerPrefs.GetString("Tower 12 Equip Name", "Nothing"); 
		tower12EquipRarity = PlayerPrefs.GetString("Tower 12 Equip Rarity", "Common"); 
		tower12EquipTier = PlayerPrefs.GetInt("Tower 12 Equip Tier", 0);
		tower12EquipLevel = PlayerPrefs.GetInt("Tower 12 Equip Level", 0);

		// tower 13 equipment
		tower13EquipName = PlayerPrefs.GetString("Tower 13 Equip Name", "Nothing"); 
		tower13EquipRarity = PlayerPrefs.GetString("Tower 13 Equip Rarity", "Common"); 
		tower13EquipTier = PlayerPrefs.GetInt("Tower 13 Equip Tier", 0);
		tower13EquipLevel = PlayerPrefs.GetInt("Tower 13 Equip Level", 0);

		// tower 14 equipment
		tower14EquipName = PlayerPrefs.GetString("Tower 14 Equip Name", "Nothing"); 
		tower14EquipRarity = PlayerPrefs.GetString("Tower 14 Equip Rarity", "Common"); 
		tower14EquipTier = PlayerPrefs.GetInt("Tower 14 Equip Tier", 0);
		tower14EquipLevel = PlayerPrefs.GetInt("Tower 14 Equip Level", 0);

		// tower 15 equipment
		tower15EquipName = PlayerPrefs.GetString("Tower 15 Equip Name", "Nothing"); 
		tower15EquipRarity = PlayerPrefs.GetString("Tower 15 Equip Rarity", "Common"); 
		tower15EquipTier = PlayerPrefs.GetInt("Tower 15 Equip Tier", 0);
		tower15EquipLevel = PlayerPrefs.GetInt("Tower 15 Equip Level", 0);

		// tower 16 equipment
		tower16EquipName = PlayerPrefs.GetString("Tower 16 Equip Name", "Nothing"); 
		tower16EquipRarity = PlayerPrefs.GetString("Tower 16 Equip Rarity", "Common"); 
		tower16EquipTier = PlayerPrefs.GetInt("Tower 16 Equip Tier", 0);
		tower16EquipLevel = PlayerPrefs.GetInt("Tower 16 Equip Level", 0);

		// tower 17 equipment
		tower17EquipName = PlayerPrefs.GetString("Tower 17 Equip Name", "Nothing"); 
		tower17EquipRarity = PlayerPrefs.GetString("Tower 17 Equip Rarity", "Common"); 
		tower17EquipTier = PlayerPrefs.GetInt("Tower 17 Equip Tier", 0);
		tower17EquipLevel = PlayerPrefs.GetInt("Tower 17 Equip Level", 0);

		// tower 18 equipment
		tower18EquipName = PlayerPrefs.GetString("Tower 18 Equip Name", "Nothing"); 
		tower18EquipRarity = PlayerPrefs.GetString("Tower 18 Equip Rarity", "Common"); 
		tower18EquipTier = PlayerPrefs.GetInt("Tower 18 Equip Tier", 0);
		tower18EquipLevel = PlayerPrefs.GetInt("Tower 18 Equip Level", 0);

		// tower 19 equipment
		tower19EquipName = PlayerPrefs.GetString("Tower 19 Equip Name", "Nothing"); 
		tower19EquipRarity = PlayerPrefs.GetString("Tower 19 Equip Rarity", "Common"); 
		tower19EquipTier = PlayerPrefs.GetInt("Tower 19 Equip Tier", 0);
		tower19EquipLevel = PlayerPrefs.GetInt("Tower 19 Equip Level", 0);

		// tower 20 equipment
		tower20EquipName = PlayerPrefs.GetString("Tower 20 Equip Name", "Nothing"); 
		tower20EquipRarity = PlayerPrefs.GetString("Tower 20 Equip Rarity", "Common"); 
		tower20EquipTier = PlayerPrefs.GetInt("Tower 20 Equip Tier", 0);
		// Tower 20 closes the equipment blocks. Across towers 1 to 20 this is eighty equipment
		// keys, four per tower.
		tower20EquipLevel = PlayerPrefs.GetInt("Tower 20 Equip Level", 0);

		// each tower has a free equipment slot that is based on its attack speed
		tower1AtEquipTier = PlayerPrefs.GetInt("Tower 1 At Equip Tier", 1);
		// These attack-speed slot tiers default to 1, not 0 like the regular equipment tier above,
		// so a fresh tower already holds tier 1 in this slot. The keys take the form "Tower N At
		// Equip Tier".
		tower2AtEquipTier = PlayerPrefs.GetInt("Tower 2 At Equip Tier", 1);
		tower3AtEquipTier = PlayerPrefs.GetInt("Tower 3 At Equip Tier", 1);
		tower4AtEquipTier = PlayerPrefs.GetInt("Tower 4 At Equip Tier", 1);
		tower5AtEquipTier = PlayerPrefs.GetInt("Tower 5 At Equip Tier", 1);
		tower6AtEquipTier = PlayerPrefs.GetInt("Tower 6 At Equip Tier", 1);
		tower7AtEquipTier = PlayerPrefs.GetInt("Tower 7 At Equip Tier", 1);
		tower8AtEquipTier = PlayerPrefs.GetInt("Tower 8 At Equip Tier", 1);
		tower9AtEquipTier = PlayerPrefs.GetInt("Tower 9 At Equip Tier", 1);
		tower10AtEquipTier = PlayerPrefs.GetInt("Tower 10 At Equip Tier", 1);
		tower11AtEquipTier = PlayerPrefs.GetInt("Tower 11 At Equip Tier", 1);
		tower12AtEquipTier = PlayerPrefs.GetInt("Tower 12 At Equip Tier", 1);
		tower13AtEquipTier = PlayerPrefs.GetInt("Tower 13 At Equip Tier", 1);
		tower14AtEquipTier = PlayerPrefs.GetInt("Tower 14 At Equip Tier", 1);
		tower15AtEquipTier = PlayerPrefs.GetInt("Tower 15 At Equip Tier", 1);
		tower16AtEquipTier = PlayerPrefs.GetInt("Tower 16 At Equip Tier", 1);
		tower17AtEquipTier = PlayerPrefs.GetInt("Tower 17 At Equip Tier", 1);
		tower18AtEquipTier = PlayerPrefs.GetInt("Tower 18 At Equip Tier", 1);
		tower19AtEquipTier = PlayerPrefs.GetInt("Tower 19 At Equip Tier", 1);
		// Last of the twenty attack-speed slot reads, one per tower.
		tower20AtEquipTier = PlayerPrefs.GetInt("Tower 20 At Equip Tier", 1);

		/* PASSIVE SKILLS
		* Each tower has 5 unique passive skill trees, each with levels and different bonuses. These give
		* a % increase to each towers damage and mana capacity, depending on which tower.
		*/

		// passive gold bonus [a reward given from a chest]
		passiveGoldBonus = PlayerPrefs.GetFloat("Passive Gold Bonus", 0f);
		// passive all tower dmg 
		passiveAllTowerDmg = PlayerPrefs.GetFloat("Passive All Tower Dmg", 0f);

		// each tower has a percentage boost to damage modifier which is read from the player prefs and modified by skills
		passiveTower1Dmg = PlayerPrefs.GetFloat("Passive Tower 1 Dmg", 0f);
		// Each per-tower damage bonus is a float defaulting to 0f. GetFloat returns the default
		// only when the key is missing. Whatever number was last saved is loaded unchanged, with
		// no clamping to a range, negative values included.
		passiveTower2Dmg = PlayerPrefs.GetFloat("Passive Tower 2 Dmg", 0f);
		passiveTower3Dmg = PlayerPrefs.GetFloat("Passive Tower 3 Dmg", 0f);
		passiveTower4Dmg = PlayerPrefs.GetFloat("Passive Tower 4 Dmg", 0f);
		passiveTower5Dmg = PlayerPrefs.GetFloat("Passive Tower 5 Dmg", 0f);
		passiveTower6Dmg = PlayerPrefs.GetFloat("Passive Tower 6 Dmg", 0f);
		passiveTower7Dmg = PlayerPrefs.GetFloat("Passive Tower 7 Dmg", 0f);
		passiveTower8Dmg = PlayerPrefs.GetFloat("Passive Tower 8 Dmg", 0f);
		passiveTower9Dmg = PlayerPrefs.GetFloat("Passive Tower 9 Dmg", 0f);
		passiveTower10Dmg = PlayerPrefs.GetFloat("Passive Tower 10 Dmg", 0f);
		passiveTower11Dmg = PlayerPrefs.GetFloat("Passive Tower 11 Dmg", 0f);
		passiveTower12Dmg = PlayerPrefs.GetFloat("Passive Tower 12 Dmg", 0f);
		passiveTower13Dmg = PlayerPrefs.GetFloat("Passive Tower 13 Dmg", 0f);
		passiveTower14Dmg = PlayerPrefs.GetFloat("Passive Tower 14 Dmg", 0f);
		passiveTower15Dmg = PlayerPrefs.GetFloat("Passive Tower 15 Dmg", 0f);
		passiveTower16Dmg = PlayerPrefs.GetFloat("Passive Tower 16 Dmg", 0f);
		passiveTower17Dmg = PlayerPrefs.GetFloat("Passive Tower 17 Dmg", 0f);
		passiveTower18Dmg = PlayerPrefs.GetFloat("Passive Tower 18 Dmg", 0f);
		passiveTower19Dmg = PlayerPrefs.GetFloat("Passive Tower 19 Dmg", 0f);
		// Twenty per-tower damage bonuses end here, plus the all-tower bonus read before them.
		passiveTower20Dmg = PlayerPrefs.GetFloat("Passive Tower 20 Dmg", 0f);

		// passive all tower mana
		passiveAllTowerMana = PlayerPrefs.GetInt("Passive All Tower Mana", 0);
		// each tower has a mana boost modifier which increases its max mana regardless if it has a mana bar or not
		passiveTower1Mana = PlayerPrefs.GetInt("Passive Tower 1 Mana", 0);
		// Mana bonuses are ints, unlike the float damage bonuses above, so they hold whole numbers
		// only. Like the all-tower mana value just above, each defaults to 0.
		passiveTower2Mana = PlayerPrefs.GetInt("Passive Tower 2 Mana", 0);
		passiveTower3Mana = PlayerPrefs.GetInt("Passive Tower 3 Mana", 0);
		passiveTower4Mana = PlayerPrefs.GetInt("Passive Tower 4 Mana", 0);
		passiveTower5Mana = PlayerPrefs.GetInt("Passive Tower 5 Mana", 0);
		passiveTower6Mana = PlayerPrefs.GetInt("Passive Tower 6 Mana", 0);
		passiveTower7Mana = PlayerPrefs.GetInt("Passive Tower 7 Mana", 0);
		passiveTower8Mana = PlayerPrefs.GetInt("Passive Tower 8 Mana", 0);
		passiveTower9Mana = PlayerPrefs.GetInt("Passive Tower 9 Mana", 0);
		passiveTower10Mana = PlayerPrefs.GetInt("Passive Tower 10 Mana", 0);
		passiveTower11Mana = PlayerPrefs.GetInt("Passive Tower 11 Mana", 0);
		passiveTower12Mana = PlayerPrefs.GetInt("Passive Tower 12 Mana", 0);
		passiveTower13Mana = PlayerPrefs.GetInt("Passive Tower 13 Mana", 0);
		passiveTower14Mana = PlayerPrefs.GetInt("Passive Tower 14 Mana", 0);
		passiveTower15Mana = PlayerPrefs.GetInt("Passive Tower 15 Mana", 0);
		passiveTower16Mana = PlayerPrefs.GetInt("Passive Tower 16 Mana", 0);
		passiveTower17Mana = PlayerPrefs.GetInt("Passive Tower 17 Mana", 0);
		passiveTower18Mana = PlayerPrefs.GetInt("Passive Tower 18 Mana", 0);
		passiveTower19Mana = PlayerPrefs.GetInt("Passive Tower 19 Mana", 0);
		// Twenty per-tower mana keys are read, "Passive Tower 1 Mana" through "Passive Tower 20
		// Mana", each defaulting to 0.
		passiveTower20Mana = PlayerPrefs.GetInt("Passive Tower 20 Mana", 0);

		// each tower has a milestone bonus that gets built via a achievements which give a damage boost
		passiveTower1MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 1 Milestone", 1f);
		// Milestone bonuses default to 1f, while the damage percentages above default to 0f. The
		// key string leaves out the word "Bonus" that the field name carries, so the stored key is
		// "Passive Tower N Milestone".
		passiveTower2MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 2 Milestone", 1f);
		passiveTower3MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 3 Milestone", 1f);
		passiveTower4MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 4 Milestone", 1f);
		passiveTower5MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 5 Milestone", 1f);
		passiveTower6MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 6 Milestone", 1f);
		passiveTower7MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 7 Milestone", 1f);
		passiveTower8MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 8 Milestone", 1f);
		passiveTower9MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 9 Milestone", 1f);
		passiveTower10MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 10 Milestone", 1f);
		passiveTower11MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 11 Milestone", 1f);
		passiveTower12MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 12 Milestone", 1f);
		passiveTower13MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 13 Milestone", 1f);
		passiveTower14MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 14 Milestone", 1f);
		passiveTower15MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 15 Milestone", 1f);
		passiveTower16MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 16 Milestone", 1f);
		passiveTower17MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 17 Milestone", 1f);
		passiveTower18MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 18 Milestone", 1f);
		passiveTower19MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 19 Milestone", 1f);
		passiveTower20MilestoneBonus = PlayerPrefs.GetFloat("Passive Tower 20 Milestone", 1f);

		// each tower has a master title which occurs after each tower reaches level 50, which allows for further upgrades
		passiveTower1MasterBonus = PlayerPrefs.GetInt("Tower 1 Master Level", 1);
		// The master fields are named passiveTowerNMasterBonus but load from keys "Tower N Master
		// Level", which have no "Passive" prefix and end in "Level". Renaming either the key or
		// the save-side string breaks the link. Each defaults to 1.
		passiveTower2MasterBonus = PlayerPrefs.GetInt("Tower 2 Master Level", 1);
		passiveTower3MasterBonus = PlayerPrefs.GetInt("Tower 3 Master Level", 1);
		passiveTower4MasterBonus = PlayerPrefs.GetInt("Tower 4 Master Level", 1);
		passiveTower5MasterBonus = PlayerPrefs.GetInt("Tower 5 Master Level", 1);
		passiveTower6MasterBonus = PlayerPrefs.GetInt("Tower 6 Master Level", 1);
		passiveTower7MasterBonus = PlayerPrefs.GetInt("Tower 7 Master Level", 1);
		passiveTower8MasterBonus = PlayerPrefs.GetInt("Tower 8 Master Level", 1);
		passiveTower9MasterBonus = PlayerPrefs.GetInt("Tower 9 Master Level", 1);
		passiveTower10MasterBonus = PlayerPrefs.GetInt("Tower 10 Master Level", 1);
		passiveTower11MasterBonus = PlayerPrefs.GetInt("Tower 11 Master Level", 1);
		passiveTower12MasterBonus = PlayerPrefs.GetInt("Tower 12 Master Level", 1);
		passiveTower13MasterBonus = PlayerPrefs.GetInt("Tower 13 Master Level", 1);
		passiveTower14MasterBonus = PlayerPrefs.GetInt("Tower 14 Master Level", 1);
		passiveTower15MasterBonus = PlayerPrefs.GetInt("Tower 15 Master Level", 1);
		passiveTower16MasterBonus = PlayerPrefs.GetInt("Tower 16 Master Level", 1);
		passiveTower17MasterBonus = PlayerPrefs.GetInt("Tower 17 Master Level", 1);
		passiveTower18MasterBonus = PlayerPrefs.GetInt("Tower 18 Master Level", 1);
		passiveTower19MasterBonus = PlayerPrefs.GetInt("Tower 19 Master Level", 1);
		passiveTower20MasterBonus = PlayerPrefs.GetInt("Tower 20 Master Level", 1);


		// each tower has a level start at 0, which is the total number of upgrades on the skill tree
		tower1PassiveLevel = PlayerPrefs.GetInt("Tower 1 Passive Level", 0);
		// Passive levels start at 0 and are ints. They are separate from the tower level in the
		// stats blocks below, which is read from the different key "Tower N Level".
		tower2PassiveLevel = PlayerPrefs.GetInt("Tower 2 Passive Level", 0);
		tower3PassiveLevel = PlayerPrefs.GetInt("Tower 3 Passive Level", 0);
		tower4PassiveLevel = PlayerPrefs.GetInt("Tower 4 Passive Level", 0);
		tower5PassiveLevel = PlayerPrefs.GetInt("Tower 5 Passive Level", 0);
		tower6PassiveLevel = PlayerPrefs.GetInt("Tower 6 Passive Level", 0);
		tower7PassiveLevel = PlayerPrefs.GetInt("Tower 7 Passive Level", 0);
		tower8PassiveLevel = PlayerPrefs.GetInt("Tower 8 Passive Level", 0);
		tower9PassiveLevel = PlayerPrefs.GetInt("Tower 9 Passive Level", 0);
		tower10PassiveLevel = PlayerPrefs.GetInt("Tower 10 Passive Level", 0);
		tower11PassiveLevel = PlayerPrefs.GetInt("Tower 11 Passive Level", 0);
		tower12PassiveLevel = PlayerPrefs.GetInt("Tower 12 Passive Level", 0);
		tower13PassiveLevel = PlayerPrefs.GetInt("Tower 13 Passive Level", 0);
		tower14PassiveLevel = PlayerPrefs.GetInt("Tower 14 Passive Level", 0);
		tower15PassiveLevel = PlayerPrefs.GetInt("Tower 15 Passive Level", 0);
		tower16PassiveLevel = PlayerPrefs.GetInt("Tower 16 Passive Level", 0);
		tower17PassiveLevel = PlayerPrefs.GetInt("Tower 17 Passive Level", 0);
		tower18PassiveLevel = PlayerPrefs.GetInt("Tower 18 Passive Level", 0);
		tower19PassiveLevel = PlayerPrefs.GetInt("Tower 19 Passive Level", 0);
		tower20PassiveLevel = PlayerPrefs.GetInt("Tower 20 Passive Level", 0);

		/* TOWER STATS
		 * Each tower has stats which are used for game play, such as damage, cost, range etc. The tier is used to 
		 * account for the attack speed class of tower. Level tells what level the player has upgraded this specific
		 * tower to, which is a total of all upgrades. Bonus is an attack speed/tier upgrade, kills shows how many
		 * enemies the tower has killed. Base Dmg is the base damage for what this tower is. 
		 */

		// tower stats
		tower1Tier = PlayerPrefs.GetInt("Tower 1 Tier", 0);
		// Each tower's stats block reads eleven keys in a fixed layout. Tier, level, bonus and
		// kills are ints; damage and cost are parsed text; current mana is an int; the passive
		// title is text; then crit chance, crit damage and range are floats. The same eleven-key
		// layout repeats for all twenty towers.
		tower1Level = PlayerPrefs.GetInt("Tower 1 Level", 0);
		tower1Bonus = PlayerPrefs.GetInt("Tower 1 Bonus", 0);
		tower1Kills = PlayerPrefs.GetInt("Tower 1 Kills", 0);
		// Damage and cost go through double.Parse on stored text. Tower 1's defaults are "8"
		// damage and "25" cost. Across the twenty towers, default costs rise strictly with tower
		// number from 25 to 115, while default damage does not follow that order.
		tower1BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 1 Damage", "8"));
		tower1BaseCost = double.Parse(PlayerPrefs.GetString("Tower 1 Cost", "25"));
		tower1CurrentMana = PlayerPrefs.GetInt("Tower 1 Current Mana", 0);
		// getRandomPassiveSkill() runs before GetString is entered, so it executes for every tower
		// on every load, even when a title is already saved. Its return value is used only when
		// the key is absent.
		tower1PassiveSkillTitle = PlayerPrefs.GetString("Tower 1 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower1CritChance = PlayerPrefs.GetFloat("Tower 1 Crit Chance", 1f);
		// Every tower has the same crit defaults, 1f chance and 2f damage; only the range default
		// differs from tower to tower.
		tower1CritDamage = PlayerPrefs.GetFloat("Tower 1 Crit Damage", 2f);
		// Range defaults span from 1.5f (towers 3 and 6) up to 4f (tower 7). Tower 1 starts at
		// 2.5f.
		tower1Range = PlayerPrefs.GetFloat("Tower 1 Range", 2.5f);

		// Tower 2 repeats the tower 1 block with its own defaults: damage "10", cost "27" and
		// range 2f.
		tower2Tier = PlayerPrefs.GetInt("Tower 2 Tier", 0);
		tower2Level = PlayerPrefs.GetInt("Tower 2 Level", 0);
		tower2Bonus = PlayerPrefs.GetInt("Tower 2 Bonus", 0);
		tower2Kills = PlayerPrefs.GetInt("Tower 2 Kills", 0);
		tower2BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 2 Damage", "10"));
		tower2BaseCost = double.Parse(PlayerPrefs.GetString("Tower 2 Cost", "27"));
		tower2CurrentMana = PlayerPrefs.GetInt("Tower 2 Current Mana", 0);
		tower2PassiveSkillTitle = PlayerPrefs.GetString("Tower 2 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower2CritChance = PlayerPrefs.GetFloat("Tower 2 Crit Chance", 1f);
		tower2CritDamage = PlayerPrefs.GetFloat("Tower 2 Crit Damage", 2f);
		tower2Range = PlayerPrefs.GetFloat("Tower 2 Range", 2f);

		tower3Tier = PlayerPrefs.GetInt("Tower 3 Tier", 0);
		tower3Level = PlayerPrefs.GetInt("Tower 3 Level", 0);
		tower3Bonus = PlayerPrefs.GetInt("Tower 3 Bonus", 0);
		tower3Kills = PlayerPrefs.GetInt("Tower 3 Kills", 0);
		// Tower 3 has the lowest default damage of all twenty towers, "3", and shares the shortest
		// default range, 1.5f, with tower 6.
		tower3BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 3 Damage", "3"));
		tower3BaseCost = double.Parse(PlayerPrefs.GetString("Tower 3 Cost", "30"));
		tower3CurrentMana = PlayerPrefs.GetInt("Tower 3 Current Mana", 0);
		tower3PassiveSkillTitle = PlayerPrefs.GetString("Tower 3 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower3CritChance = PlayerPrefs.GetFloat("Tower 3 Crit Chance", 1f);
		tower3CritDamage = PlayerPrefs.GetFloat("Tower 3 Crit Damage", 2f);
		tower3Range = PlayerPrefs.GetFloat("Tower 3 Range", 1.5f);

		tower4Tier = PlayerPrefs.GetInt("Tower 4 Tier", 0);
		tower4Level = PlayerPrefs.GetInt("Tower 4 Level", 0);
		tower4Bonus = PlayerPrefs.GetInt("Tower 4 Bonus", 0);
		tower4Kills = PlayerPrefs.GetInt("Tower 4 Kills", 0);
		tower4BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 4 Damage", "15"));
		tower4BaseCost = double.Parse(PlayerPrefs.GetString("Tower 4 Cost", "32"));
		tower4CurrentMana = PlayerPrefs.GetInt("Tower 4 Current Mana", 0);
		tower4PassiveSkillTitle = PlayerPrefs.GetString("Tower 4 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower4CritChance = PlayerPrefs.GetFloat("Tower 4 Crit Chance", 1f);
		tower4CritDamage = PlayerPrefs.GetFloat("Tower 4 Crit Damage", 2f);
		tower4Range = PlayerPrefs.GetFloat("Tower 4 Range", 2f);

		tower5Tier = PlayerPrefs.GetInt("Tower 5 Tier", 0);
		tower5Level = PlayerPrefs.GetInt("Tower 5 Level", 0);
		tower5Bonus = PlayerPrefs.GetInt("Tower 5 Bonus", 0);
		tower5Kills = PlayerPrefs.GetInt("Tower 5 Kills", 0);
		tower5BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 5 Damage", "11"));
		tower5BaseCost = double.Parse(PlayerPrefs.GetString("Tower 5 Cost", "35"));
		tower5CurrentMana = PlayerPrefs.GetInt("Tower 5 Current Mana", 0);
		tower5PassiveSkillTitle = PlayerPrefs.GetString("Tower 5 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower5CritChance = PlayerPrefs.GetFloat("Tower 5 Crit Chance", 1f);
		tower5CritDamage = PlayerPrefs.GetFloat("Tower 5 Crit Damage", 2f);
		tower5Range = PlayerPrefs.GetFloat("Tower 5 Range", 2.5f);

		tower6Tier = PlayerPrefs.GetInt("Tower 6 Tier", 0);
		tower6Level = PlayerPrefs.GetInt("Tower 6 Level", 0);
		tower6Bonus = PlayerPrefs.GetInt("Tower 6 Bonus", 0);
		tower6Kills = PlayerPrefs.GetInt("Tower 6 Kills", 0);
		tower6BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 6 Damage", "10"));
		tower6BaseCost = double.Parse(PlayerPrefs.GetString("Tower 6 Cost", "37"));
		tower6CurrentMana = PlayerPrefs.GetInt("Tower 6 Current Mana", 0);
		tower6PassiveSkillTitle = PlayerPrefs.GetString("Tower 6 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower6CritChance = PlayerPrefs.GetFloat("Tower 6 Crit Chance", 1f);
		tower6CritDamage = PlayerPrefs.GetFloat("Tower 6 Crit Damage", 2f);
		tower6Range = PlayerPrefs.GetFloat("Tower 6 Range", 1.5f);

		tower7Tier = PlayerPrefs.GetInt("Tower 7 Tier", 0);
		tower7Level = PlayerPrefs.GetInt("Tower 7 Level", 0);
		tower7Bonus = PlayerPrefs.GetInt("Tower 7 Bonus", 0);
		tower7Kills = PlayerPrefs.GetInt("Tower 7 Kills", 0);
		// Tower 7 defaults to damage "25" and cost "40", and has the longest default range of the
		// twenty, 4f.
		tower7BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 7 Damage", "25"));
		tower7BaseCost = double.Parse(PlayerPrefs.GetString("Tower 7 Cost", "40"));
		tower7CurrentMana = PlayerPrefs.GetInt("Tower 7 Current Mana", 0);
		tower7PassiveSkillTitle = PlayerPrefs.GetString("Tower 7 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower7CritChance = PlayerPrefs.GetFloat("Tower 7 Crit Chance", 1f);
		tower7CritDamage = PlayerPrefs.GetFloat("Tower 7 Crit Damage", 2f);
		tower7Range = PlayerPrefs.GetFloat("Tower 7 Range", 4f);

		tower8Tier = PlayerPrefs.GetInt("Tower 8 Tier", 0);
		tower8Level = PlayerPrefs.GetInt("Tower 8 Level", 0);
		tower8Bonus = PlayerPrefs.GetInt("Tower 8 Bonus", 0);
		tower8Kills = PlayerPrefs.GetInt("Tower 8 Kills", 0);
		tower8BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 8 Damage", "13"));
		tower8BaseCost = double.Parse(PlayerPrefs.GetString("Tower 8 Cost", "50"));
		tower8CurrentMana = PlayerPrefs.GetInt("Tower 8 Current Mana", 0);
		tower8PassiveSkillTitle = PlayerPrefs.GetString("Tower 8 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower8CritChance = PlayerPrefs.GetFloat("Tower 8 Crit Chance", 1f);
		tower8CritDamage = PlayerPrefs.GetFloat("Tower 8 Crit Damage", 2f);
		tower8Range = PlayerPrefs.GetFloat("Tower 8 Range", 2.5f);

		tower9Tier = PlayerPrefs.GetInt("Tower 9 Tier", 0);
		tower9Level = PlayerPrefs.GetInt("Tower 9 Level", 0);
		tower9Bonus = PlayerPrefs.GetInt("Tower 9 Bonus", 0);
		tower9Kills = PlayerPrefs.GetInt("Tower 9 Kills", 0);
		tower9BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 9 Damage", "18"));
		tower9BaseCost = double.Parse(PlayerPrefs.GetString("Tower 9 Cost", "60"));
		tower9CurrentMana = PlayerPrefs.GetInt("Tower 9 Current Mana", 0);
		tower9PassiveSkillTitle = PlayerPrefs.GetString("Tower 9 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower9CritChance = PlayerPrefs.GetFloat("Tower 9 Crit Chance", 1f);
		tower9CritDamage = PlayerPrefs.GetFloat("Tower 9 Crit Damage", 2f);
		tower9Range = PlayerPrefs.GetFloat("Tower 9 Range", 2.25f);

		tower10Tier = PlayerPrefs.GetInt("Tower 10 Tier", 0);
		tower10Level = PlayerPrefs.GetInt("Tower 10 Level", 0);
		tower10Bonus = PlayerPrefs.GetInt("Tower 10 Bonus", 0);
		tower10Kills = PlayerPrefs.GetInt("Tower 10 Kills", 0);
		tower10BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 10 Damage", "11"));
		tower10BaseCost = double.Parse(PlayerPrefs.GetString("Tower 10 Cost", "65"));
		tower10CurrentMana = PlayerPrefs.GetInt("Tower 10 Current Mana", 0);
		tower10PassiveSkillTitle = PlayerPrefs.GetString("Tower 10 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower10CritChance = PlayerPrefs.GetFloat("Tower 10 Crit Chance", 1f);
		tower10CritDamage = PlayerPrefs.GetFloat("Tower 10 Crit Damage", 2f);
		tower10Range = PlayerPrefs.GetFloat("Tower 10 Range", 1.75f);

		tower11Tier = PlayerPrefs.GetInt("Tower 11 Tier", 0);
		tower11Level = PlayerPrefs.GetInt("Tower 11 Level", 0);
		tower11Bonus = PlayerPrefs.GetInt("Tower 11 Bonus", 0);
		tower11Kills = PlayerPrefs.GetInt("Tower 11 Kills", 0);
		tower11BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 11 Damage", "15"));
		tower11BaseCost = double.Parse(PlayerPrefs.GetString("Tower 11 Cost", "70"));
		tower11CurrentMana = PlayerPrefs.GetInt("Tower 11 Current Mana", 0);
		tower11PassiveSkillTitle = PlayerPrefs.GetString("Tower 11 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower11CritChance = PlayerPrefs.GetFloat("Tower 11 Crit Chance", 1f);
		tower11CritDamage = PlayerPrefs.GetFloat("Tower 11 Crit Damage", 2f);
		tower11Range = PlayerPrefs.GetFloat("Tower 11 Range", 2.5f);

		tower12Tier = PlayerPrefs.GetInt("Tower 12 Tier", 0);
		tower12Level = PlayerPrefs.GetInt("Tower 12 Level", 0);
		tower12Bonus = PlayerPrefs.GetInt("Tower 12 Bonus", 0);
		tower12Kills = PlayerPrefs.GetInt("Tower 12 Kills", 0);
		tower12BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 12 Damage", "20"));
		tower12BaseCost = double.Parse(PlayerPrefs.GetString("Tower 12 Cost", "75"));
		tower12CurrentMana = PlayerPrefs.GetInt("Tower 12 Current Mana", 0);
		tower12PassiveSkillTitle = PlayerPrefs.GetString("Tower 12 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower12CritChance = PlayerPrefs.GetFloat("Tower 12 Crit Chance", 1f);
		tower12CritDamage = PlayerPrefs.GetFloat("Tower 12 Crit Damage", 2f);
		tower12Range = PlayerPrefs.GetFloat("Tower 12 Range", 3.25f);

		tower13Tier = PlayerPrefs.GetInt("Tower 13 Tier", 0);
		tower13Level = PlayerPrefs.GetInt("Tower 13 Level", 0);
		tower13Bonus = PlayerPrefs.GetInt("Tower 13 Bonus", 0);
		tower13Kills = PlayerPrefs.GetInt("Tower 13 Kills", 0);
		tower13BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 13 Damage", "17"));
		tower13BaseCost = double.Parse(PlayerPrefs.GetString("Tower 13 Cost", "80"));
		tower13CurrentMana = PlayerPrefs.GetInt("Tower 13 Current Mana", 0);
		tower13PassiveSkillTitle = PlayerPrefs.GetString("Tower 13 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower13CritChance = PlayerPrefs.GetFloat("Tower 13 Crit Chance", 1f);
		tower13CritDamage = PlayerPrefs.GetFloat("Tower 13 Crit Damage", 2f);
		tower13Range = PlayerPrefs.GetFloat("Tower 13 Range", 2.25f);

		tower14Tier = PlayerPrefs.GetInt("Tower 14 Tier", 0);
		tower14Level = PlayerPrefs.GetInt("Tower 14 Level", 0);
		tower14Bonus = PlayerPrefs.GetInt("Tower 14 Bonus", 0);
		tower14Kills = PlayerPrefs.GetInt("Tower 14 Kills", 0);
		tower14BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 14 Damage", "12"));
		tower14BaseCost = double.Parse(PlayerPrefs.GetString("Tower 14 Cost", "85"));
		tower14CurrentMana = PlayerPrefs.GetInt("Tower 14 Current Mana", 0);
		tower14PassiveSkillTitle = PlayerPrefs.GetString("Tower 14 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower14CritChance = PlayerPrefs.GetFloat("Tower 14 Crit Chance", 1f);
		tower14CritDamage = PlayerPrefs.GetFloat("Tower 14 Crit Damage", 2f);
		tower14Range = PlayerPrefs.GetFloat("Tower 14 Range", 2f);

		tower15Tier = PlayerPrefs.GetInt("Tower 15 Tier", 0);
		tower15Level = PlayerPrefs.GetInt("Tower 15 Level", 0);
		tower15Bonus = PlayerPrefs.GetInt("Tower 15 Bonus", 0);
		tower15Kills = PlayerPrefs.GetInt("Tower 15 Kills", 0);
		tower15BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 15 Damage", "26"));
		tower15BaseCost = double.Parse(PlayerPrefs.GetString("Tower 15 Cost", "90"));
		tower15CurrentMana = PlayerPrefs.GetInt("Tower 15 Current Mana", 0);
		tower15PassiveSkillTitle = PlayerPrefs.GetString("Tower 15 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower15CritChance = PlayerPrefs.GetFloat("Tower 15 Crit Chance", 1f);
		tower15CritDamage = PlayerPrefs.GetFloat("Tower 15 Crit Damage", 2f);
		tower15Range = PlayerPrefs.GetFloat("Tower 15 Range", 3.5f);

		tower16Tier = PlayerPrefs.GetInt("Tower 16 Tier", 0);
		tower16Level = PlayerPrefs.GetInt("Tower 16 Level", 0);
		tower16Bonus = PlayerPrefs.GetInt("Tower 16 Bonus", 0);
		tower16Kills = PlayerPrefs.GetInt("Tower 16 Kills", 0);
		tower16BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 16 Damage", "16"));
		tower16BaseCost = double.Parse(PlayerPrefs.GetString("Tower 16 Cost", "95"));
		tower16CurrentMana = PlayerPrefs.GetInt("Tower 16 Current Mana", 0);
		tower16PassiveSkillTitle = PlayerPrefs.GetString("Tower 16 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower16CritChance = PlayerPrefs.GetFloat("Tower 16 Crit Chance", 1f);
		tower16CritDamage = PlayerPrefs.GetFloat("Tower 16 Crit Damage", 2f);
		tower16Range = PlayerPrefs.GetFloat("Tower 16 Range", 1.75f);

		tower17Tier = PlayerPrefs.GetInt("Tower 17 Tier", 0);
		tower17Level = PlayerPrefs.GetInt("Tower 17 Level", 0);
		tower17Bonus = PlayerPrefs.GetInt("Tower 17 Bonus", 0);
		tower17Kills = PlayerPrefs.GetInt("Tower 17 Kills", 0);
		tower17BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 17 Damage", "20"));
		tower17BaseCost = double.Parse(PlayerPrefs.GetString("Tower 17 Cost", "100"));
		tower17CurrentMana = PlayerPrefs.GetInt("Tower 17 Current Mana", 0);
		tower17PassiveSkillTitle = PlayerPrefs.GetString("Tower 17 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower17CritChance = PlayerPrefs.GetFloat("Tower 17 Crit Chance", 1f);
		tower17CritDamage = PlayerPrefs.GetFloat("Tower 17 Crit Damage", 2f);
		tower17Range = PlayerPrefs.GetFloat("Tower 17 Range", 2f);

		tower18Tier = PlayerPrefs.GetInt("Tower 18 Tier", 0);
		tower18Level = PlayerPrefs.GetInt("Tower 18 Level", 0);
		tower18Bonus = PlayerPrefs.GetInt("Tower 18 Bonus", 0);
		tower18Kills = PlayerPrefs.GetInt("Tower 18 Kills", 0);
		tower18BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 18 Damage", "24"));
		tower18BaseCost = double.Parse(PlayerPrefs.GetString("Tower 18 Cost", "105"));
		tower18CurrentMana = PlayerPrefs.GetInt("Tower 18 Current Mana", 0);
		tower18PassiveSkillTitle = PlayerPrefs.GetString("Tower 18 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower18CritChance = PlayerPrefs.GetFloat("Tower 18 Crit Chance", 1f);
		tower18CritDamage = PlayerPrefs.GetFloat("Tower 18 Crit Damage", 2f);
		tower18Range = PlayerPrefs.GetFloat("Tower 18 Range", 3f);

		tower19Tier = PlayerPrefs.GetInt("Tower 19 Tier", 0);
		tower19Level = PlayerPrefs.GetInt("Tower 19 Level", 0);
		tower19Bonus = PlayerPrefs.GetInt("Tower 19 Bonus", 0);
		tower19Kills = PlayerPrefs.GetInt("Tower 19 Kills", 0);
		// Tower 19 has the highest default damage, "40", with a default cost of "110".
		tower19BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 19 Damage", "40"));
		tower19BaseCost = double.Parse(PlayerPrefs.GetString("Tower 19 Cost", "110"));
		tower19CurrentMana = PlayerPrefs.GetInt("Tower 19 Current Mana", 0);
		tower19PassiveSkillTitle = PlayerPrefs.GetString("Tower 19 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower19CritChance = PlayerPrefs.GetFloat("Tower 19 Crit Chance", 1f);
		tower19CritDamage = PlayerPrefs.GetFloat("Tower 19 Crit Damage", 2f);
		tower19Range = PlayerPrefs.GetFloat("Tower 19 Range", 3f);

		tower20Tier = PlayerPrefs.GetInt("Tower 20 Tier", 0);
		tower20Level = PlayerPrefs.GetInt("Tower 20 Level", 0);
		tower20Bonus = PlayerPrefs.GetInt("Tower 20 Bonus", 0);
		tower20Kills = PlayerPrefs.GetInt("Tower 20 Kills", 0);
		// Tower 20 has the highest default cost, "115". It is the last stats block, so by its
		// title read getRandomPassiveSkill has been called twenty times in this load.
		tower20BaseDmg = double.Parse(PlayerPrefs.GetString("Tower 20 Damage", "30"));
		tower20BaseCost = double.Parse(PlayerPrefs.GetString("Tower 20 Cost", "115"));
		tower20CurrentMana = PlayerPrefs.GetInt("Tower 20 Current Mana", 0);
		tower20PassiveSkillTitle = PlayerPrefs.GetString("Tower 20 Passive Title", getRandomPassiveSkill());

		// crit hit
		tower20CritChance = PlayerPrefs.GetFloat("Tower 20 Crit Chance", 1f);
		tower20CritDamage = PlayerPrefs.GetFloat("Tower 20 Crit Damage", 2f);
		tower20Range = PlayerPrefs.GetFloat("Tower 20 Range", 2.5f);

		/* initial dmg
		* used for forcing a 25% dmg increase with each level up, so that the player can handle larger enemy HP numbers
		* The initial damage value is the initial damage the tower started with prior to levelling up,
		* the base dmg is the updated damage value. @ 1 wait seconds initial dmg would be base dmg / 1.25
		*/
		tower1InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 1 Initial Dmg", "8"));
		// Every initial-damage default equals the matching "Tower N Damage" default above: "8" for
		// tower 1, "10" for tower 2 and so on. A tower that was never saved therefore starts with
		// base and initial damage equal. These are separate keys, so once saved the two can
		// differ. By the note above, one 25% step from 8 gives a base of 8 × 1.25 = 10, while the
		// initial value stays 8, and 10 / 1.25 = 8.
		tower2InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 2 Initial Dmg", "10"));
		tower3InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 3 Initial Dmg", "3"));
		tower4InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 4 Initial Dmg", "15"));
		tower5InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 5 Initial Dmg", "11"));
		tower6InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 6 Initial Dmg", "10"));
		tower7InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 7 Initial Dmg", "25"));
		tower8InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 8 Initial Dmg", "13"));
		tower9InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 9 Initial Dmg", "18"));
		tower10InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 10 Initial Dmg", "11"));
		tower11InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 11 Initial Dmg", "15"));
		tower12InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 12 Initial Dmg", "20"));
		tower13InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 13 Initial Dmg", "17"));
		tower14InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 14 Initial Dmg", "12"));
		tower15InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 15 Initial Dmg", "26"));
		tower16InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 16 Initial Dmg", "16"));
		tower17InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 17 Initial Dmg", "20"));
		tower18InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 18 Initial Dmg", "24"));
		tower19InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 19 Initial Dmg", "40"));
		// Tower 20's initial default "30" matches its "Tower 20 Damage" default, closing the
		// twenty initial-damage reads.
		tower20InitialDmg = double.Parse(PlayerPrefs.GetString("Tower 20 Initial Dmg", "30"));

		// each map has 20 spaces where a tower can go, this tracks which towers are at which space on the map.
		towerAtSpot1 = PlayerPrefs.GetInt("Tower At Spot 1", 0);
		// Spot keys run from "Tower At Spot 1" to "Tower At Spot 20", one per map space. Each
		// holds an int and reads 0 when the spot was never saved. Nothing here checks that two
		// spots hold different towers, so whatever the store contains for each spot is loaded as
		// it is.
		towerAtSpot2 = PlayerPrefs.GetInt("Tower At Spot 2", 0);
		towerAtSpot3 = PlayerPrefs.GetInt("Tower At Spot 3", 0);
		towerAtSpot4 = PlayerPrefs.GetInt("Tower At Spot 4", 0);
		towerAtSpot5 = PlayerPrefs.GetInt("Tower At Spot 5", 0);
		towerAtSpot6 = PlayerPrefs.GetInt("Tower At Spot 6", 0);
		towerAtSpot7 = PlayerPrefs.GetInt("Tower At Spot 7", 0);
		towerAtSpot8 = PlayerPrefs.GetInt("Tower At Spot 8", 0);
		towerAtSpot9 = PlayerPrefs.GetInt("Tower At Spot 9", 0);
		towerAtSpot10 = PlayerPrefs.GetInt("Tower At Spot 10", 0);
		towerAtSpot11 = PlayerPrefs.GetInt("Tower At Spot 11", 0);
		towerAtSpot12 = PlayerPrefs.GetInt("Tower At Spot 12", 0);
		towerAtSpot13 = PlayerPrefs.GetInt("Tower At Spot 13", 0);
		towerAtSpot14 = PlayerPrefs.GetInt("Tower At Spot 14", 0);
		towerAtSpot15 = PlayerPrefs.GetInt("Tower At Spot 15", 0);
		towerAtSpot16 = PlayerPrefs.GetInt("Tower At Spot 16", 0);
		towerAtSpot17 = PlayerPrefs.GetInt("Tower At Spot 17", 0);
		towerAtSpot18 = PlayerPrefs.GetInt("Tower At Spot 18", 0);
		towerAtSpot19 = PlayerPrefs.GetInt("Tower At Spot 19", 0);
		towerAtSpot20 = PlayerPrefs.GetInt("Tower At Spot 20", 0);


		/* AURA SKILLS,  0 means you do not own the aura, 1 means you do, when you put auras on towers they get a 
		 * bonus based on which aura you have.
		 */
		auraOnLevel = PlayerPrefs.GetInt("Aura On Level", 1);
		// auraOnLevel defaults to 1, while each of the nine aura levels defaults to 0. By the
		// ownership rule above, a fresh save therefore owns no aura.
		aura1Level = PlayerPrefs.GetInt("Aura 1 Level", 0);
		aura2Level = PlayerPrefs.GetInt("Aura 2 Level", 0);
		aura3Level = PlayerPrefs.GetInt("Aura 3 Level", 0);
		aura4Level = PlayerPrefs.GetInt("Aura 4 Level", 0);
		aura5Level = PlayerPrefs.GetInt("Aura 5 Level", 0);
		aura6Level = PlayerPrefs.GetInt("Aura 6 Level", 0);
		aura7Level = PlayerPrefs.GetInt("Aura 7 Level", 0);
		aura8Level = PlayerPrefs.GetInt("Aura 8 Level", 0);
		// Nine aura levels are read, "Aura 1 Level" through "Aura 9 Level". Their spaced key
		// format differs from the blueprint keys that follow.
		aura9Level = PlayerPrefs.GetInt("Aura 9 Level", 0);
		// blueprints
		bpOnLevel = PlayerPrefs.GetInt("bpOnLevel", 1);
		// Blueprint keys reuse the field names as written, with no spaces, unlike the spaced keys
		// used everywhere else in this method. bpOnLevel defaults to 1, and all twenty-one
		// blueprint levels default to 0.
		bpHeavyAssaultLevel = PlayerPrefs.GetInt("bpHeavyAssaultLevel", 0);
		bpAssassinBladeLevel = PlayerPrefs.GetInt("bpAssassinBladeLevel", 0);
		bpEvilEyesLevel = PlayerPrefs.GetInt("bpEvilEyesLevel", 0);
		bpLockedOnLevel = PlayerPrefs.GetInt("bpLockedOnLevel", 0);
		bpMysticStaffLevel = PlayerPrefs.GetInt("bpMysticStaffLevel", 0);
		bpShamansSpiritLevel = PlayerPrefs.GetInt("bpShamansSpiritLevel", 0);
		bpEnchantmentsLevel = PlayerPrefs.GetInt("bpEnchantmentsLevel", 0);
		bpMagicStoneLevel = PlayerPrefs.GetInt("bpMagicStoneLevel", 0);
		bpInvigorateLevel = PlayerPrefs.GetInt("bpInvigorateLevel", 0);
		bpRetentionLevel = PlayerPrefs.GetInt("bpRetentionLevel", 0);
		bpPillageLevel = PlayerPrefs.GetInt("bpPillageLevel", 0);
		bpRagsToRichesLevel = PlayerPrefs.GetInt("bpRagsToRichesLevel", 0);
		bpFavoredLevel = PlayerPrefs.GetInt("bpFavoredLevel", 0);
		bpFortuitousLevel = PlayerPrefs.GetInt("bpFortuitousLevel", 0);
		bpOpulenceLevel = PlayerPrefs.GetInt("bpOpulenceLevel", 0);
		bpNegotiatorLevel = PlayerPrefs.GetInt("bpNegotiatorLevel", 0);
		bpDeceptionLevel = PlayerPrefs.GetInt("bpDeceptionLevel", 0);
		bpFearTacticsLevel = PlayerPrefs.GetInt("bpFearTacticsLevel", 0);
		bpTreasureHunterLevel = PlayerPrefs.GetInt("bpTreasureHunterLevel", 0);
		bpBusinessmanLevel = PlayerPrefs.GetInt("bpBusinessmanLevel", 0);
		bpPreservationLevel = PlayerPrefs.GetInt("bpPreservationLevel", 0);

		// IAP = in app purchases, these are coins/gems/power ups purchased with real money
		iapSkipAds = PlayerPrefs.GetInt("IAP Skip Ads", 0);
		// Skip-ads defaults to 0 while each boost defaults to 1, so a player with no purchases
		// reads a value of 1 for every boost. All four boost values are ints.
		iapDmgBoost = PlayerPrefs.GetInt ("IAP Dmg Boost", 1);
		iapCoinsBoost = PlayerPrefs.GetInt ("IAP Coins Boost", 1);
		iapGemsBoost = PlayerPrefs.GetInt ("IAP Gems Boost", 1);
		iapOrbsBoost = PlayerPrefs.GetInt("IAP Orbs Boost", 1); 

		// GAME SETTINGS
		bgMusicOn = PlayerPrefs.GetInt ("Bg Music", 1);
		// Music, sound effects and weather default to 1 and speed boost to 0. Like the other
		// on/off values here, they are stored as ints because PlayerPrefs has no bool getter.
		soundEffectsOn = PlayerPrefs.GetInt ("Sound Effects", 1);
		weatherEffectsOn  = PlayerPrefs.GetInt ("Weather Effects", 1);
		speedBoostOn = PlayerPrefs.GetInt ("Speed Boost", 0);

		// Achievements
		// number of achievement ticks for a specific achievement category
		achTimePlayed = PlayerPrefs.GetInt("Time Played", 0); 
		// Counter keys are bare phrases such as "Time Played" and "Highest Wave"; the field names
		// add an "ach" prefix that the keys do not carry. Thirteen counters are read, all
		// defaulting to 0.
		achHighestWave = PlayerPrefs.GetInt("Highest Wave", 0);
		achPrestiges = PlayerPrefs.GetInt("Prestiges", 0);
		achSkillsUsed = PlayerPrefs.GetInt("Skills Used", 0);
		achTowerLevels = PlayerPrefs.GetInt("Tower Levels", 0);
		achEquipFound = PlayerPrefs.GetInt("Equip Found", 0);
		achAuraLevels = PlayerPrefs.GetInt("Aura Levels", 0);
		achBlueprints = PlayerPrefs.GetInt("Blueprints", 0);
		achEnemiesKilled = PlayerPrefs.GetInt("Enemies Killed", 0);
		achBossesKilled = PlayerPrefs.GetInt("Bosses Killed", 0);
		achCritHits = PlayerPrefs.GetInt("Critical Hits", 0);
		achChestsFound = PlayerPrefs.GetInt("Chests Found", 0);
		achSkillTrees = PlayerPrefs.GetInt("Skill Trees", 0);

		// the level the user has obtained each achievment, which controls how many stars in each achievement box are filled up
		achTimePlayedLevel = PlayerPrefs.GetInt("Time Played Level", 0); 
		// Each level key appends " Level" to its counter key, so "Time Played" pairs with "Time
		// Played Level". Fifteen levels are read against the thirteen counters above, all
		// defaulting to 0.
		achHighestWaveLevel = PlayerPrefs.GetInt("Highest Wave Level", 0);
		achPrestigesLevel = PlayerPrefs.GetInt("Prestiges Level", 0);
		achSkillsUsedLevel = PlayerPrefs.GetInt("Skills Used Level", 0);
		achTowerLevelsLevel = PlayerPrefs.GetInt("Tower Levels Level", 0);
		achEquipFoundLevel = PlayerPrefs.GetInt("Equip Found Level", 0);
		achAuraLevelsLevel = PlayerPrefs.GetInt("Aura Levels Level", 0);
		achBlueprintsLevel = PlayerPrefs.GetInt("Blueprints Level", 0);
		achEnemiesKilledLevel = PlayerPrefs.GetInt("Enemies Killed Level", 0);
		achBossesKilledLevel = PlayerPrefs.GetInt("Bosses Killed Level", 0);
		achCritHitsLevel = PlayerPrefs.GetInt("Critical Hits Level", 0);
		achChestsFoundLevel = PlayerPrefs.GetInt("Chests Found Level", 0);
		// Daily Missions Level and Skill Points Level are the two achievement levels that this
		// method loads without a counter key of their own.
		achDailyMissionsLevel = PlayerPrefs.GetInt("Daily Missions Level", 0);
		achSkillPointsLevel = PlayerPrefs.GetInt("Skill Points Level", 0);
		achSkillTreesLevel = PlayerPrefs.GetInt("Skill Trees Level", 0);

		// first play tells us if we are showing the first time tutorial 
		firstPlay = PlayerPrefs.GetInt ("First Play", 1);

		// which map is to be used upon loading the scene
		mapToUse = PlayerPrefs.GetInt("Map To Use", 1);

		/* the prestige level of your aura
		* Prestige levels, level 0 is no prestige, level 1 is prestige 1, which is 10x damage.
		* Each level adds 9 more times damage, so level 2 would be 100x times damage.
		*/
		prestigeAuraLevel = PlayerPrefs.GetInt("Prestige Aura Level", 0);
		// The prestige aura level defaults to 0, meaning no prestige. The used-code date is text
		// with a fixed past default, so a save that never stored it reads as a date long before
		// any real session.
		usedCodeDate = PlayerPrefs.GetString("Used Code Date", "2000/01/01");

		
		// extra stats = these are for the player stats screen. Track what the player is doing and is bragging rights.
		totalWaves = PlayerPrefs.GetInt("Total Waves", 0);
		// Lifetime gold uses the same text-to-double storage as the gold balance, defaulting to
		// "0". The other lifetime totals are ints that read 0 when never saved.
		totalGoldEarned = double.Parse(PlayerPrefs.GetString("Total Gold Earned", "0"));
		totalGemsEarned = PlayerPrefs.GetInt("Total Gems Earned", 0);
		totalOrbsEarned = PlayerPrefs.GetInt("Total Orbs Earned", 0);
		totalRubiesEarned = PlayerPrefs.GetInt("Total Rubies Earned", 0);
		totalMissionsDone = PlayerPrefs.GetInt("Total Missions Done", 0);

		// kills by each tower
		tower1TotalKills = PlayerPrefs.GetInt("Tower 1 Total Kills", 0);
		// These lifetime kill counts use keys "Tower N Total Kills", separate from the "Tower N
		// Kills" keys in the stats blocks, so the two counts are stored and loaded independently.
		tower2TotalKills = PlayerPrefs.GetInt("Tower 2 Total Kills", 0);
		tower3TotalKills = PlayerPrefs.GetInt("Tower 3 Total Kills", 0);
		tower4TotalKills = PlayerPrefs.GetInt("Tower 4 Total Kills", 0);
		tower5TotalKills = PlayerPrefs.GetInt("Tower 5 Total Kills", 0);
		tower6TotalKills = PlayerPrefs.GetInt("Tower 6 Total Kills", 0);
		tower7TotalKills = PlayerPrefs.GetInt("Tower 7 Total Kills", 0);
		tower8TotalKills = PlayerPrefs.GetInt("Tower 8 Total Kills", 0);
		tower9TotalKills = PlayerPrefs.GetInt("Tower 9 Total Kills", 0);
		tower10TotalKills = PlayerPrefs.GetInt("Tower 10 Total Kills", 0);
		tower11TotalKills = PlayerPrefs.GetInt("Tower 11 Total Kills", 0);
		tower12TotalKills = PlayerPrefs.GetInt("Tower 12 Total Kills", 0);
		tower13TotalKills = PlayerPrefs.GetInt("Tower 13 Total Kills", 0);
		tower14TotalKills = PlayerPrefs.GetInt("Tower 14 Total Kills", 0);
		tower15TotalKills = PlayerPrefs.GetInt("Tower 15 Total Kills", 0);
		tower16TotalKills = PlayerPrefs.GetInt("Tower 16 Total Kills", 0);
		tower17TotalKills = PlayerPrefs.GetInt("Tower 17 Total Kills", 0);
		tower18TotalKills = PlayerPrefs.GetInt("Tower 18 Total Kills", 0);
		tower19TotalKills = PlayerPrefs.GetInt("Tower 19 Total Kills", 0);
		tower20TotalKills = PlayerPrefs.GetInt("Tower 20 Total Kills", 0);


		/* daily missions. Every playe gets 3 missions a day, each missiong has a title/descriptoin that changes
		 * based on the mission type. Each mission has 2 values, the first is in progress, the second is the mission goal.
		 * There are 6 missions, the reward gives Orbs which can be used for skills/aura's or purchase orb bundles.
		 */
		missionOnDate = PlayerPrefs.GetString("Mission On Date", "2000/01/01");

		// mission 1
		mission1Title = PlayerPrefs.GetString("Mission 1 Title", "no");
		// Each mission is five keys under a "Mission N" prefix: title, progress value, goal value,
		// reward and completion state. A never-saved mission reads as title "no" with every number
		// 0. The mission date above likewise has a fixed past default.
		mission1Value1 = PlayerPrefs.GetInt("Mission 1 Value 1", 0);
		mission1Value2 = PlayerPrefs.GetInt("Mission 1 Value 2", 0);
		mission1Reward = PlayerPrefs.GetInt("Mission 1 Reward", 0);
		mission1Completed = PlayerPrefs.GetInt("Mission 1 Completed", 0); // 0 not complete, 1 complete, 5 redeemed

		// mission 2
		mission2Title = PlayerPrefs.GetString("Mission 2 Title", "no");
		// Mission 2 repeats mission 1's five keys. The completion value is a plain int, so any
		// number saved there loads unchanged, not only 0, 1 or 5.
		mission2Value1 = PlayerPrefs.GetInt("Mission 2 Value 1", 0);
		mission2Value2 = PlayerPrefs.GetInt("Mission 2 Value 2", 0);
		mission2Reward = PlayerPrefs.GetInt("Mission 2 Reward", 0);
		mission2Completed = PlayerPrefs.GetInt("Mission 2 Completed", 0); // 0 not complete, 1 complete, 5 redeemed

		// mission 3
		mission3Title = PlayerPrefs.GetString("Mission 3 Title", "no");
		mission3Value1 = PlayerPrefs.GetInt("Mission 3 Value 1", 0);
		mission3Value2 = PlayerPrefs.GetInt("Mission 3 Value 2", 0);
		mission3Reward = PlayerPrefs.GetInt("Mission 3 Reward", 0);
		mission3Completed = PlayerPrefs.GetInt("Mission 3 Completed", 0); // 0 not complete, 1 complete, 5 redeemed

		// mission 4
		mission4Title = PlayerPrefs.GetString("Mission 4 Title", "no");
		mission4Value1 = PlayerPrefs.GetInt("Mission 4 Value 1", 0);
		mission4Value2 = PlayerPrefs.GetInt("Mission 4 Value 2", 0);
		mission4Reward = PlayerPrefs.GetInt("Mission 4 Reward", 0);
		mission4Completed = PlayerPrefs.GetInt("Mission 4 Completed", 0); // 0 not complete, 1 complete, 5 redeemed

		// mission 5
		mission5Title = PlayerPrefs.GetString("Mission 5 Title", "no");
		mission5Value1 = PlayerPrefs.GetInt("Mission 5 Value 1", 0);
		mission5Value2 = PlayerPrefs.GetInt("Mission 5 Value 2", 0);
		mission5Reward = PlayerPrefs.GetInt("Mission 5 Reward", 0);
		mission5Completed = PlayerPrefs.GetInt("Mission 5 Completed", 0); // 0 not complete, 1 complete, 5 redeemed

		// mission 6
		mission6Title = PlayerPrefs.GetString("Mission 6 Title", "no");
		mission6Value1 = PlayerPrefs.GetInt("Mission 6 Value 1", 0);
		mission6Value2 = PlayerPrefs.GetInt("Mission 6 Value 2", 0);
		mission6Reward = PlayerPrefs.GetInt("Mission 6 Reward", 0);
		// Mission 6 is the last block: thirty mission keys plus the date key are read in all.
		mission6Completed = PlayerPrefs.GetInt("Mission 6 Completed", 0); // 0 not complete, 1 complete, 5 redeemed

		// starting wave for prestige starts at 0, increases with each skill upgrade
		startingWave = PlayerPrefs.GetInt("Starting Wave", 0);

		// skill tree levels. 
		treeNormal1 = PlayerPrefs.GetInt("Tree Normal 1", 0);
		// Eight trees (normal, frost, speed, splash, poison, multi, sniper, chaos) hold two levels
		// each, all defaulting to 0.
		treeNormal2 = PlayerPrefs.GetInt("Tree Normal 2", 0);

		treeFrost1 = PlayerPrefs.GetInt("Tree Frost 1", 0);
		treeFrost2 = PlayerPrefs.GetInt("Tree Frost 2", 0);

		treeSpeed1 = PlayerPrefs.GetInt("Tree Speed 1", 0);
		treeSpeed2 = PlayerPrefs.GetInt("Tree Speed 2", 0);

		treeSplash1 = PlayerPrefs.GetInt("Tree Splash 1", 0);
		treeSplash2 = PlayerPrefs.GetInt("Tree Splash 2", 0);

		treePoison1 = PlayerPrefs.GetInt("Tree Poison 1", 0);
		treePoison2 = PlayerPrefs.GetInt("Tree Poison 2", 0);

		treeMulti1 = PlayerPrefs.GetInt("Tree Multi 1", 0);
		treeMulti2 = PlayerPrefs.GetInt("Tree Multi 2", 0);

		treeSniper1 = PlayerPrefs.GetInt("Tree Sniper 1", 0);
		treeSniper2 = PlayerPrefs.GetInt("Tree Sniper 2", 0);

		treeChaos1 = PlayerPrefs.GetInt("Tree Chaos 1", 0);
		treeChaos2 = PlayerPrefs.GetInt("Tree Chaos 2", 0);

		// Support tree levels run from "Tree Support 1" to "Tree Support 8". Together with the
		// sixteen levels above, twenty-four skill tree values are read, each an int defaulting to
		// 0.
		treeSupport1 = PlayerPrefs.GetInt("Tree Support 1", 0);
		treeSupport2 = PlayerPrefs.GetInt("Tree Support 2", 0);
		treeSupport3 = PlayerPrefs.GetInt("Tree Support 3", 0);
		treeSupport4 = PlayerPrefs.GetInt("Tree Support 4", 0);
		treeSupport5 = PlayerPrefs.GetInt("Tree Support 5", 0);
		treeSupport6 = PlayerPrefs.GetInt("Tree Support 6", 0);
		treeSupport7 = PlayerPrefs.GetInt("Tree Support 7", 0);
		treeSupport8 = PlayerPrefs.GetInt("Tree Support 8", 0);

		// v1.1 update after this - if player is not on V2.0 or higher - transfer current game stats to the new scripts.         
		hasV2 = PlayerPrefs.GetString("Has V2", string.Empty);

		// The marker defaults to string.Empty, which differs from "X", so any save that never
		// stored "Has V2" calls loadV2. The comparison is exact and case-sensitive, so any stored
		// text other than "X" also triggers the call.
		if (hasV2 != "X") {
			// loadV2 is called only after every field above has been assigned, so it can read the
			// values restored here. It also runs before the log line below.
			loadV2 ();
		}
		// This message is written only when every read above succeeded and loadV2, if it was
		// called, returned normally. A parse exception earlier in the method skips it.
		Debug.Log("done loading user data");
	}
}
