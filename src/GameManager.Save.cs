using System;
using UnityEngine;
using UnityEngine.UI;

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantBoolCompare
// ReSharper disable UseStringInterpolation
// ReSharper disable CheckNamespace
// ReSharper disable ConvertIfStatementToSwitchStatement

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Writes every persisted field to PlayerPrefs under a fixed string key, then saves once at the
    /// end. The key text is the only link to a stored value: renaming a key or changing its type
    /// (int, float or string) leaves the old value under the old key, where it can no longer be
    /// reached by that name. Nothing is validated or clamped here, so whatever is in the fields at
    /// call time, including nulls, zeros and negatives, is written as is.
    /// </summary>
    public void saveOldData()
    {
        //----- STORE EXISTING VALUES TO THE DEVICE'S PLAYERPREFS -----//
        PlayerPrefs.SetString("Gold", goldAmt.ToString());                                      //Store the player's coins balance - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        // Currencies outside gold are written with SetInt, which holds a 32-bit signed int. The
        // largest value it can keep is 2,147,483,647.
        PlayerPrefs.SetInt("Gems", gemsAmt);                                                     //Store the player's gems balance
        PlayerPrefs.SetInt("Scraps", scrapsAmt);                                                     //Store the player's scraps balance
        PlayerPrefs.SetInt("Rubies", rubiesAmt);                                                 //Store the player's rubies balance
        PlayerPrefs.SetInt("Orbs", orbsAmt);                                                     //Store the player's skill orbs balance
        // This is local time, not UTC, and Convert.ToString formats it with the current culture.
        // The same moment can therefore produce different text on devices with different region
        // settings, and changing the device clock changes what is stored.
        PlayerPrefs.SetString("Time Away Time", Convert.ToString(DateTime.Now));                   //Store the date & time for the time the player left the app
        PlayerPrefs.SetInt("Time Away Secs", timeAwaySecs);                                      //Store the amount of game seconds the player spent away
        PlayerPrefs.SetString("Last Daily Date", lastDailyDate);                                 //Store the date from the last time the player has played
        PlayerPrefs.SetInt("Consec Days Played", consecDaysPlayed);                              //Store the amount of consecutive days the player has spent playing

        //Boolean Values//
        PlayerPrefs.SetInt("Show Cheater Panel", showCheaterPanel);                              //Store the value of whether we should show or hide the cheater panel
        PlayerPrefs.SetInt("Show Rate Me Panel", showRateMePanel);                              //Store the value of whether we should show or hide the rate me panel
        PlayerPrefs.SetInt("Has Rated Yet", hasRatedYet);                              //Store the value of whether the player has rated the game yet

        PlayerPrefs.SetInt("Current Wave", waveNumber);                                          //Store the current wave number
        // Large values are stored as their ToString text because PlayerPrefs only offers int,
        // float and string. A SetInt would cap at 2,147,483,647. The text must parse back into the
        // same numeric type, so a change to the field's type or to its ToString format changes
        // what is read back.
        PlayerPrefs.SetString("Enemy Base HP", enemyBaseHp.ToString());                            //Store the amount of hp to use for enemies this wave - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Enemy Base Gold", enemyBaseGold.ToString());                        //Store the amount of gold to grant for killing an enemy this wave - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Current Tier", currentTier);                                         //Store the tier to set last used when the player played last

        //----- STORE EXISTING VALUES TO THE DEVICE'S PLAYERPREFS -----//

        //Equipment Values//
        PlayerPrefs.SetString("Tower 1 Equip Name", tower1EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 1
        PlayerPrefs.SetString("Tower 1 Equip Rarity", tower1EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 1
        PlayerPrefs.SetInt("Tower 1 Equip Tier", tower1EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 1
        PlayerPrefs.SetInt("Tower 1 Equip Level", tower1EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 1

        PlayerPrefs.SetString("Tower 2 Equip Name", tower2EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 2
        PlayerPrefs.SetString("Tower 2 Equip Rarity", tower2EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 2
        PlayerPrefs.SetInt("Tower 2 Equip Tier", tower2EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 2
        PlayerPrefs.SetInt("Tower 2 Equip Level", tower2EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 2

        PlayerPrefs.SetString("Tower 3 Equip Name", tower3EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 3
        PlayerPrefs.SetString("Tower 3 Equip Rarity", tower3EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 3
        PlayerPrefs.SetInt("Tower 3 Equip Tier", tower3EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 3
        PlayerPrefs.SetInt("Tower 3 Equip Level", tower3EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 3

        PlayerPrefs.SetString("Tower 4 Equip Name", tower4EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 4
        PlayerPrefs.SetString("Tower 4 Equip Rarity", tower4EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 4
        PlayerPrefs.SetInt("Tower 4 Equip Tier", tower4EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 4
        PlayerPrefs.SetInt("Tower 4 Equip Level", tower4EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 4

        PlayerPrefs.SetString("Tower 5 Equip Name", tower5EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 5
        PlayerPrefs.SetString("Tower 5 Equip Rarity", tower5EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 5
        PlayerPrefs.SetInt("Tower 5 Equip Tier", tower5EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 5
        PlayerPrefs.SetInt("Tower 5 Equip Level", tower5EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 5

        PlayerPrefs.SetString("Tower 6 Equip Name", tower6EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 6
        PlayerPrefs.SetString("Tower 6 Equip Rarity", tower6EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 6
        PlayerPrefs.SetInt("Tower 6 Equip Tier", tower6EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 6
        PlayerPrefs.SetInt("Tower 6 Equip Level", tower6EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 6

        PlayerPrefs.SetString("Tower 7 Equip Name", tower7EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 7
        PlayerPrefs.SetString("Tower 7 Equip Rarity", tower7EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 7
        PlayerPrefs.SetInt("Tower 7 Equip Tier", tower7EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 7
        PlayerPrefs.SetInt("Tower 7 Equip Level", tower7EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 7

        PlayerPrefs.SetString("Tower 8 Equip Name", tower8EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 8
        PlayerPrefs.SetString("Tower 8 Equip Rarity", tower8EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 8
        PlayerPrefs.SetInt("Tower 8 Equip Tier", tower8EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 8
        PlayerPrefs.SetInt("Tower 8 Equip Level", tower8EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 8

        PlayerPrefs.SetString("Tower 9 Equip Name", tower9EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 9
        PlayerPrefs.SetString("Tower 9 Equip Rarity", tower9EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 9
        PlayerPrefs.SetInt("Tower 9 Equip Tier", tower9EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 9
        PlayerPrefs.SetInt("Tower 9 Equip Level", tower9EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 9

        PlayerPrefs.SetString("Tower 10 Equip Name", tower10EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 10
        PlayerPrefs.SetString("Tower 10 Equip Rarity", tower10EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 10
        PlayerPrefs.SetInt("Tower 10 Equip Tier", tower10EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 10
        PlayerPrefs.SetInt("Tower 10 Equip Level", tower10EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 10

        PlayerPrefs.SetString("Tower 11 Equip Name", tower11EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 11
        PlayerPrefs.SetString("Tower 11 Equip Rarity", tower11EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 11
        PlayerPrefs.SetInt("Tower 11 Equip Tier", tower11EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 11
        PlayerPrefs.SetInt("Tower 11 Equip Level", tower11EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 11

        PlayerPrefs.SetString("Tower 12 Equip Name", tower12EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 12
        PlayerPrefs.SetString("Tower 12 Equip Rarity", tower12EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 12
        PlayerPrefs.SetInt("Tower 12 Equip Tier", tower12EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 12
        PlayerPrefs.SetInt("Tower 12 Equip Level", tower12EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 12

        PlayerPrefs.SetString("Tower 13 Equip Name", tower13EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 13
        PlayerPrefs.SetString("Tower 13 Equip Rarity", tower13EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 13
        PlayerPrefs.SetInt("Tower 13 Equip Tier", tower13EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 13
        PlayerPrefs.SetInt("Tower 13 Equip Level", tower13EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 13

        PlayerPrefs.SetString("Tower 14 Equip Name", tower14EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 14
        PlayerPrefs.SetString("Tower 14 Equip Rarity", tower14EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 14
        PlayerPrefs.SetInt("Tower 14 Equip Tier", tower14EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 14
        PlayerPrefs.SetInt("Tower 14 Equip Level", tower14EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 14

        PlayerPrefs.SetString("Tower 15 Equip Name", tower15EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 15
        PlayerPrefs.SetString("Tower 15 Equip Rarity", tower15EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 15
        PlayerPrefs.SetInt("Tower 15 Equip Tier", tower15EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 15
        PlayerPrefs.SetInt("Tower 15 Equip Level", tower15EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 15

        PlayerPrefs.SetString("Tower 16 Equip Name", tower16EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 16
        PlayerPrefs.SetString("Tower 16 Equip Rarity", tower16EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 16
        PlayerPrefs.SetInt("Tower 16 Equip Tier", tower16EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 16
        PlayerPrefs.SetInt("Tower 16 Equip Level", tower16EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 16

        PlayerPrefs.SetString("Tower 17 Equip Name", tower17EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 17
        PlayerPrefs.SetString("Tower 17 Equip Rarity", tower17EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 17
        PlayerPrefs.SetInt("Tower 17 Equip Tier", tower17EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 17
        PlayerPrefs.SetInt("Tower 17 Equip Level", tower17EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 17

        PlayerPrefs.SetString("Tower 18 Equip Name", tower18EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 18
        PlayerPrefs.SetString("Tower 18 Equip Rarity", tower18EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 18
        PlayerPrefs.SetInt("Tower 18 Equip Tier", tower18EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 18
        PlayerPrefs.SetInt("Tower 18 Equip Level", tower18EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 18

        PlayerPrefs.SetString("Tower 19 Equip Name", tower19EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 19
        PlayerPrefs.SetString("Tower 19 Equip Rarity", tower19EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 19
        PlayerPrefs.SetInt("Tower 19 Equip Tier", tower19EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 19
        PlayerPrefs.SetInt("Tower 19 Equip Level", tower19EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 19

        PlayerPrefs.SetString("Tower 20 Equip Name", tower20EquipName);      //Store the player's equipment name (describes which effect we should use) for tower 20
        PlayerPrefs.SetString("Tower 20 Equip Rarity", tower20EquipRarity);  //Store the player's equipment rarity (describes how much that effect should be enhanced by) for tower 20
        PlayerPrefs.SetInt("Tower 20 Equip Tier", tower20EquipTier); //Store the player's equipment tier (shows what tier that equipment is) for tower 20
        PlayerPrefs.SetInt("Tower 20 Equip Level", tower20EquipLevel);       //Store the player's equipment levels (shows what level that equipment is at) for tower 20

        //Aura Equipment Values//
        PlayerPrefs.SetInt("Tower 1 At Equip Tier", tower1AtEquipTier);      //Store the player's equipment tier for tower 1's active talent
        PlayerPrefs.SetInt("Tower 2 At Equip Tier", tower2AtEquipTier);      //Store the player's equipment tier for tower 2's active talent
        PlayerPrefs.SetInt("Tower 3 At Equip Tier", tower3AtEquipTier);      //Store the player's equipment tier for tower 3's active talent
        PlayerPrefs.SetInt("Tower 4 At Equip Tier", tower4AtEquipTier);      //Store the player's equipment tier for tower 4's active talent
        PlayerPrefs.SetInt("Tower 5 At Equip Tier", tower5AtEquipTier);      //Store the player's equipment tier for tower 5's active talent
        PlayerPrefs.SetInt("Tower 6 At Equip Tier", tower6AtEquipTier);      //Store the player's equipment tier for tower 6's active talent
        PlayerPrefs.SetInt("Tower 7 At Equip Tier", tower7AtEquipTier);      //Store the player's equipment tier for tower 7's active talent
        PlayerPrefs.SetInt("Tower 8 At Equip Tier", tower8AtEquipTier);      //Store the player's equipment tier for tower 8's active talent
        PlayerPrefs.SetInt("Tower 9 At Equip Tier", tower9AtEquipTier);      //Store the player's equipment tier for tower 9's active talent
        PlayerPrefs.SetInt("Tower 10 At Equip Tier", tower10AtEquipTier);    //Store the player's equipment tier for tower 10's active talent
        PlayerPrefs.SetInt("Tower 11 At Equip Tier", tower11AtEquipTier);    //Store the player's equipment tier for tower 11's active talent
        PlayerPrefs.SetInt("Tower 12 At Equip Tier", tower12AtEquipTier);    //Store the player's equipment tier for tower 12's active talent
        PlayerPrefs.SetInt("Tower 13 At Equip Tier", tower13AtEquipTier);    //Store the player's equipment tier for tower 13's active talent
        PlayerPrefs.SetInt("Tower 14 At Equip Tier", tower14AtEquipTier);    //Store the player's equipment tier for tower 14's active talent
        PlayerPrefs.SetInt("Tower 15 At Equip Tier", tower15AtEquipTier);    //Store the player's equipment tier for tower 15's active talent
        PlayerPrefs.SetInt("Tower 16 At Equip Tier", tower16AtEquipTier);    //Store the player's equipment tier for tower 16's active talent
        PlayerPrefs.SetInt("Tower 17 At Equip Tier", tower17AtEquipTier);    //Store the player's equipment tier for tower 17's active talent
        PlayerPrefs.SetInt("Tower 18 At Equip Tier", tower18AtEquipTier);    //Store the player's equipment tier for tower 18's active talent
        PlayerPrefs.SetInt("Tower 19 At Equip Tier", tower19AtEquipTier);    //Store the player's equipment tier for tower 19's active talent
        PlayerPrefs.SetInt("Tower 20 At Equip Tier", tower20AtEquipTier);    //Store the player's equipment tier for tower 20's active talent
                                          
        //Passive Upgrade Values//
        PlayerPrefs.SetFloat("Passive Gold Bonus", passiveGoldBonus);                                        //Store the ongoing bonus applied to gold mining for coins upgrades
        PlayerPrefs.SetFloat("Passive All Tower Dmg", passiveAllTowerDmg);                                        //Store the ongoing bonus applied to all towers damage for overall damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 1 Dmg", passiveTower1Dmg);                                            //Store the ongoing bonus applied to tower 1's damage for tower 1 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 2 Dmg", passiveTower2Dmg);                                            //Store the ongoing bonus applied to tower 2's damage for tower 2 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 3 Dmg", passiveTower3Dmg);                                            //Store the ongoing bonus applied to tower 3's damage for tower 3 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 4 Dmg", passiveTower4Dmg);                                            //Store the ongoing bonus applied to tower 4's damage for tower 4 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 5 Dmg", passiveTower5Dmg);                                            //Store the ongoing bonus applied to tower 5's damage for tower 5 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 6 Dmg", passiveTower6Dmg);                                            //Store the ongoing bonus applied to tower 6's damage for tower 6 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 7 Dmg", passiveTower7Dmg);                                            //Store the ongoing bonus applied to tower 7's damage for tower 7 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 8 Dmg", passiveTower8Dmg);                                            //Store the ongoing bonus applied to tower 8's damage for tower 8 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 9 Dmg", passiveTower9Dmg);                                            //Store the ongoing bonus applied to tower 9's damage for tower 9 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 10 Dmg", passiveTower10Dmg);                                          //Store the ongoing bonus applied to tower 10's damage for tower 10 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 11 Dmg", passiveTower11Dmg);                                          //Store the ongoing bonus applied to tower 11's damage for tower 11 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 12 Dmg", passiveTower12Dmg);                                          //Store the ongoing bonus applied to tower 12's damage for tower 12 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 13 Dmg", passiveTower13Dmg);                                          //Store the ongoing bonus applied to tower 13's damage for tower 13 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 14 Dmg", passiveTower14Dmg);                                          //Store the ongoing bonus applied to tower 14's damage for tower 14 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 15 Dmg", passiveTower15Dmg);                                          //Store the ongoing bonus applied to tower 15's damage for tower 15 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 16 Dmg", passiveTower16Dmg);                                          //Store the ongoing bonus applied to tower 16's damage for tower 16 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 17 Dmg", passiveTower17Dmg);                                          //Store the ongoing bonus applied to tower 17's damage for tower 17 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 18 Dmg", passiveTower18Dmg);                                          //Store the ongoing bonus applied to tower 18's damage for tower 18 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 19 Dmg", passiveTower19Dmg);                                          //Store the ongoing bonus applied to tower 19's damage for tower 19 damage upgrades
        PlayerPrefs.SetFloat("Passive Tower 20 Dmg", passiveTower20Dmg);                                          //Store the ongoing bonus applied to tower 20's damage for tower 20 damage upgrades

        // Mana bonuses use SetInt, unlike the damage bonuses above, which use SetFloat. Keep each
        // key's type the same on read and write.
        PlayerPrefs.SetInt("Passive All Tower Mana", passiveAllTowerMana);                                        //Store the ongoing bonus applied to all towers mana for overall damage upgrades
        PlayerPrefs.SetInt("Passive Tower 1 Mana", passiveTower1Mana);                                          //Store the ongoing bonus applied to tower 1's mana for tower 1 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 2 Mana", passiveTower2Mana);                                          //Store the ongoing bonus applied to tower 2's mana for tower 2 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 3 Mana", passiveTower3Mana);                                          //Store the ongoing bonus applied to tower 3's mana for tower 3 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 4 Mana", passiveTower4Mana);                                          //Store the ongoing bonus applied to tower 4's mana for tower 4 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 5 Mana", passiveTower5Mana);                                          //Store the ongoing bonus applied to tower 5's mana for tower 5 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 6 Mana", passiveTower6Mana);                                          //Store the ongoing bonus applied to tower 6's mana for tower 6 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 7 Mana", passiveTower7Mana);                                          //Store the ongoing bonus applied to tower 7's mana for tower 7 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 8 Mana", passiveTower8Mana);                                          //Store the ongoing bonus applied to tower 8's mana for tower 8 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 9 Mana", passiveTower9Mana);                                          //Store the ongoing bonus applied to tower 9's mana for tower 9 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 10 Mana", passiveTower10Mana);                                        //Store the ongoing bonus applied to tower 10's mana for tower 10 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 11 Mana", passiveTower11Mana);                                        //Store the ongoing bonus applied to tower 11's mana for tower 11 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 12 Mana", passiveTower12Mana);                                        //Store the ongoing bonus applied to tower 12's mana for tower 12 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 13 Mana", passiveTower13Mana);                                        //Store the ongoing bonus applied to tower 13's mana for tower 13 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 14 Mana", passiveTower14Mana);                                        //Store the ongoing bonus applied to tower 14's mana for tower 14 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 15 Mana", passiveTower15Mana);                                        //Store the ongoing bonus applied to tower 15's mana for tower 15 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 16 Mana", passiveTower16Mana);                                        //Store the ongoing bonus applied to tower 16's mana for tower 16 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 17 Mana", passiveTower17Mana);                                        //Store the ongoing bonus applied to tower 17's mana for tower 17 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 18 Mana", passiveTower18Mana);                                        //Store the ongoing bonus applied to tower 18's mana for tower 18 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 19 Mana", passiveTower19Mana);                                        //Store the ongoing bonus applied to tower 19's mana for tower 19 mana upgrades
        PlayerPrefs.SetInt("Passive Tower 20 Mana", passiveTower20Mana);                                        //Store the ongoing bonus applied to tower 20's mana for tower 20 mana upgrades

        // The key drops the word "Bonus" that appears in the field name. The stored key is
        // "Passive Tower N Milestone".
        PlayerPrefs.SetFloat("Passive Tower 1 Milestone", passiveTower1MilestoneBonus);                                      //Store the ongoing bonus applied to tower 1's milestone for tower 1 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 2 Milestone", passiveTower2MilestoneBonus);                                      //Store the ongoing bonus applied to tower 2's milestone for tower 2 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 3 Milestone", passiveTower3MilestoneBonus);                                      //Store the ongoing bonus applied to tower 3's milestone for tower 3 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 4 Milestone", passiveTower4MilestoneBonus);                                      //Store the ongoing bonus applied to tower 4's milestone for tower 4 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 5 Milestone", passiveTower5MilestoneBonus);                                      //Store the ongoing bonus applied to tower 5's milestone for tower 5 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 6 Milestone", passiveTower6MilestoneBonus);                                      //Store the ongoing bonus applied to tower 6's milestone for tower 6 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 7 Milestone", passiveTower7MilestoneBonus);                                      //Store the ongoing bonus applied to tower 7's milestone for tower 7 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 8 Milestone", passiveTower8MilestoneBonus);                                      //Store the ongoing bonus applied to tower 8's milestone for tower 8 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 9 Milestone", passiveTower9MilestoneBonus);                                      //Store the ongoing bonus applied to tower 9's milestone for tower 9 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 10 Milestone", passiveTower10MilestoneBonus);                                    //Store the ongoing bonus applied to tower 10's milestone for tower 10 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 11 Milestone", passiveTower11MilestoneBonus);                                    //Store the ongoing bonus applied to tower 11's milestone for tower 11 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 12 Milestone", passiveTower12MilestoneBonus);                                    //Store the ongoing bonus applied to tower 12's milestone for tower 12 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 13 Milestone", passiveTower13MilestoneBonus);                                    //Store the ongoing bonus applied to tower 13's milestone for tower 13 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 14 Milestone", passiveTower14MilestoneBonus);                                    //Store the ongoing bonus applied to tower 14's milestone for tower 14 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 15 Milestone", passiveTower15MilestoneBonus);                                    //Store the ongoing bonus applied to tower 15's milestone for tower 15 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 16 Milestone", passiveTower16MilestoneBonus);                                    //Store the ongoing bonus applied to tower 16's milestone for tower 16 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 17 Milestone", passiveTower17MilestoneBonus);                                    //Store the ongoing bonus applied to tower 17's milestone for tower 17 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 18 Milestone", passiveTower18MilestoneBonus);                                    //Store the ongoing bonus applied to tower 18's milestone for tower 18 milestone upgrades
        PlayerPrefs.SetFloat("Passive Tower 19 Milestone", passiveTower19MilestoneBonus);                                    //Store the ongoing bonus applied to tower 19's milestone for tower 19 milestone upgrades
        // Tower 20's milestone bonus completes the same 1 to 20 run under the same key pattern.
        PlayerPrefs.SetFloat("Passive Tower 20 Milestone", passiveTower20MilestoneBonus);

        //Passive Master Upgrade Values//
        PlayerPrefs.SetInt("Tower 1 Master Level", passiveTower1MasterBonus);      //Store the level of the master upgrade for tower 1
        PlayerPrefs.SetInt("Tower 2 Master Level", passiveTower2MasterBonus);      //Store the level of the master upgrade for tower 2
        PlayerPrefs.SetInt("Tower 3 Master Level", passiveTower3MasterBonus);      //Store the level of the master upgrade for tower 3
        PlayerPrefs.SetInt("Tower 4 Master Level", passiveTower4MasterBonus);      //Store the level of the master upgrade for tower 4
        PlayerPrefs.SetInt("Tower 5 Master Level", passiveTower5MasterBonus);      //Store the level of the master upgrade for tower 5
        PlayerPrefs.SetInt("Tower 6 Master Level", passiveTower6MasterBonus);      //Store the level of the master upgrade for tower 6
        PlayerPrefs.SetInt("Tower 7 Master Level", passiveTower7MasterBonus);      //Store the level of the master upgrade for tower 7
        PlayerPrefs.SetInt("Tower 8 Master Level", passiveTower8MasterBonus);      //Store the level of the master upgrade for tower 8
        PlayerPrefs.SetInt("Tower 9 Master Level", passiveTower9MasterBonus);      //Store the level of the master upgrade for tower 9
        PlayerPrefs.SetInt("Tower 10 Master Level", passiveTower10MasterBonus);    //Store the level of the master upgrade for tower 10
        PlayerPrefs.SetInt("Tower 11 Master Level", passiveTower11MasterBonus);    //Store the level of the master upgrade for tower 11
        PlayerPrefs.SetInt("Tower 12 Master Level", passiveTower12MasterBonus);    //Store the level of the master upgrade for tower 12
        PlayerPrefs.SetInt("Tower 13 Master Level", passiveTower13MasterBonus);    //Store the level of the master upgrade for tower 13                                                           
        PlayerPrefs.SetInt("Tower 14 Master Level", passiveTower14MasterBonus);    //Store the level of the master upgrade for tower 14
        PlayerPrefs.SetInt("Tower 15 Master Level", passiveTower15MasterBonus);    //Store the level of the master upgrade for tower 15
        PlayerPrefs.SetInt("Tower 16 Master Level", passiveTower16MasterBonus);    //Store the level of the master upgrade for tower 16
        PlayerPrefs.SetInt("Tower 17 Master Level", passiveTower17MasterBonus);    //Store the level of the master upgrade for tower 17
        PlayerPrefs.SetInt("Tower 18 Master Level", passiveTower18MasterBonus);    //Store the level of the master upgrade for tower 18
        PlayerPrefs.SetInt("Tower 19 Master Level", passiveTower19MasterBonus);    //Store the level of the master upgrade for tower 19
        // Tower 20's master level completes the same 1 to 20 run under the same key pattern.
        PlayerPrefs.SetInt("Tower 20 Master Level", passiveTower20MasterBonus);

        //Tower 1 Values//
        PlayerPrefs.SetInt("Tower 1 Passive Level", tower1PassiveLevel);                                         //Store the tower 1's unique passive skill level
        PlayerPrefs.SetInt("Tower 1 Tier", tower1Tier);                                           //Store the tier of tower 1
        PlayerPrefs.SetInt("Tower 1 Level", tower1Level);                                         //Store the level of tower 1
        PlayerPrefs.SetInt("Tower 1 Bonus", tower1Bonus);                                     //Store the kill bonus of tower 1
        PlayerPrefs.SetInt("Tower 1 Kills", tower1Kills);                                       //Store the number of kills for tower 1
        PlayerPrefs.SetString("Tower 1 Damage", tower1BaseDmg.ToString());                           //Store the base damage towards enemies of tower 1 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 1 Cost", tower1BaseCost.ToString());                           //Store the current cost to upgrade tower 1 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 1 Current Mana", tower1CurrentMana);                                   //Store the current amount of mana for tower 1
        // This is stored as string text. A null field is passed straight to SetString with no
        // substitute.
        PlayerPrefs.SetString("Tower 1 Passive Title", tower1PassiveSkillTitle);                              //Store the tower 1's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 1 Crit Chance", tower1CritChance);                              //Store the player's crit chance for tower 1
        PlayerPrefs.SetFloat("Tower 1 Crit Damage", tower1CritDamage);                              //Store the amount of extra crit damage for tower 1
        PlayerPrefs.SetFloat("Tower 1 Range", tower1Range);                                     //Store the tower's current range

        //Tower 2 Values//
        PlayerPrefs.SetInt("Tower 2 Passive Level", tower2PassiveLevel);                                         //Store the tower 2's unique passive skill level
        PlayerPrefs.SetInt("Tower 2 Tier", tower2Tier);                                           //Store the tier of tower 2
        PlayerPrefs.SetInt("Tower 2 Level", tower2Level);                                         //Store the level of tower 2
        PlayerPrefs.SetInt("Tower 2 Bonus", tower2Bonus);                                     //Store the kill bonus of tower 2
        PlayerPrefs.SetInt("Tower 2 Kills", tower2Kills);                                       //Store the number of kills for tower 2
        PlayerPrefs.SetString("Tower 2 Damage", tower2BaseDmg.ToString());                           //Store the base damage towards enemies of tower 2 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 2 Cost", tower2BaseCost.ToString());                           //Store the current cost to upgrade tower 2 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 2 Current Mana", tower2CurrentMana);                                   //Store the current amount of mana for tower 2
        PlayerPrefs.SetString("Tower 2 Passive Title", tower2PassiveSkillTitle);                              //Store the tower 2's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 2 Crit Chance", tower2CritChance);                              //Store the player's crit chance for tower 2
        PlayerPrefs.SetFloat("Tower 2 Crit Damage", tower2CritDamage);                              //Store the amount of extra crit damage for tower 2
        PlayerPrefs.SetFloat("Tower 2 Range", tower2Range);                                     //Store the tower's current range

        //Tower 3 Values//
        PlayerPrefs.SetInt("Tower 3 Passive Level", tower3PassiveLevel);                                         //Store the tower 3's unique passive skill level
        PlayerPrefs.SetInt("Tower 3 Tier", tower3Tier);                                           //Store the tier of tower 3
        PlayerPrefs.SetInt("Tower 3 Level", tower3Level);                                         //Store the level of tower 3
        PlayerPrefs.SetInt("Tower 3 Bonus", tower3Bonus);                                     //Store the kill bonus of tower 3
        PlayerPrefs.SetInt("Tower 3 Kills", tower3Kills);                                       //Store the number of kills for tower 3
        PlayerPrefs.SetString("Tower 3 Damage", tower3BaseDmg.ToString());                           //Store the base damage towards enemies of tower 3 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 3 Cost", tower3BaseCost.ToString());                           //Store the current cost to upgrade tower 3 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 3 Current Mana", tower3CurrentMana);                                   //Store the current amount of mana for tower 3
        PlayerPrefs.SetString("Tower 3 Passive Title", tower3PassiveSkillTitle);                              //Store the tower 3's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 3 Crit Chance", tower3CritChance);                              //Store the player's crit chance for tower 3
        PlayerPrefs.SetFloat("Tower 3 Crit Damage", tower3CritDamage);                              //Store the amount of extra crit damage for tower 3
        PlayerPrefs.SetFloat("Tower 3 Range", tower3Range);                                     //Store the tower's current range

        //Tower 4 Values//
        PlayerPrefs.SetInt("Tower 4 Passive Level", tower4PassiveLevel);                                         //Store the tower 4's unique passive skill level
        PlayerPrefs.SetInt("Tower 4 Tier", tower4Tier);                                           //Store the tier of tower 4
        PlayerPrefs.SetInt("Tower 4 Level", tower4Level);                                         //Store the level of tower 4
        PlayerPrefs.SetInt("Tower 4 Bonus", tower4Bonus);                                     //Store the kill bonus of tower 4
        PlayerPrefs.SetInt("Tower 4 Kills", tower4Kills);                                       //Store the number of kills for tower 4
        PlayerPrefs.SetString("Tower 4 Damage", tower4BaseDmg.ToString());                           //Store the base damage towards enemies of tower 4 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 4 Cost", tower4BaseCost.ToString());                           //Store the current cost to upgrade tower 4 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 4 Current Mana", tower4CurrentMana);                                   //Store the current amount of mana for tower 4
        PlayerPrefs.SetString("Tower 4 Passive Title", tower4PassiveSkillTitle);                              //Store the tower 4's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 4 Crit Chance", tower4CritChance);                              //Store the player's crit chance for tower 4
        PlayerPrefs.SetFloat("Tower 4 Crit Damage", tower4CritDamage);                              //Store the amount of extra crit damage for tower 4
        PlayerPrefs.SetFloat("Tower 4 Range", tower4Range);                                     //Store the tower's current range

        //Tower 5 Values//
        PlayerPrefs.SetInt("Tower 5 Passive Level", tower5PassiveLevel);                                         //Store the tower 5's unique passive skill level
        PlayerPrefs.SetInt("Tower 5 Tier", tower5Tier);                                           //Store the tier of tower 5
        PlayerPrefs.SetInt("Tower 5 Level", tower5Level);                                         //Store the level of tower 5
        PlayerPrefs.SetInt("Tower 5 Bonus", tower5Bonus);                                     //Store the kill bonus of tower 5
        PlayerPrefs.SetInt("Tower 5 Kills", tower5Kills);                                       //Store the number of kills for tower 5
        PlayerPrefs.SetString("Tower 5 Damage", tower5BaseDmg.ToString());                           //Store the base damage towards enemies of tower 5 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 5 Cost", tower5BaseCost.ToString());                           //Store the current cost to upgrade tower 5 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 5 Current Mana", tower5CurrentMana);                                   //Store the current amount of mana for tower 5
        PlayerPrefs.SetString("Tower 5 Passive Title", tower5PassiveSkillTitle);                              //Store the tower 5's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 5 Crit Chance", tower5CritChance);                              //Store the player's crit chance for tower 5
        PlayerPrefs.SetFloat("Tower 5 Crit Damage", tower5CritDamage);                              //Store the amount of extra crit damage for tower 5
        PlayerPrefs.SetFloat("Tower 5 Range", tower5Range);                                     //Store the tower's current range

        //Tower 6 Values//
        PlayerPrefs.SetInt("Tower 6 Passive Level", tower6PassiveLevel);                                         //Store the tower 6's unique passive skill level
        PlayerPrefs.SetInt("Tower 6 Tier", tower6Tier);                                           //Store the tier of tower 6
        PlayerPrefs.SetInt("Tower 6 Level", tower6Level);                                         //Store the level of tower 6
        PlayerPrefs.SetInt("Tower 6 Bonus", tower6Bonus);                                     //Store the kill bonus of tower 6
        PlayerPrefs.SetInt("Tower 6 Kills", tower6Kills);                                       //Store the number of kills for tower 6
        PlayerPrefs.SetString("Tower 6 Damage", tower6BaseDmg.ToString());                           //Store the base damage towards enemies of tower 6 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 6 Cost", tower6BaseCost.ToString());                           //Store the current cost to upgrade tower 6 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 6 Current Mana", tower6CurrentMana);                                   //Store the current amount of mana for tower 6
        PlayerPrefs.SetString("Tower 6 Passive Title", tower6PassiveSkillTitle);                              //Store the tower 6's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 6 Crit Chance", tower6CritChance);                              //Store the player's crit chance for tower 6
        PlayerPrefs.SetFloat("Tower 6 Crit Damage", tower6CritDamage);                              //Store the amount of extra crit damage for tower 6
        PlayerPrefs.SetFloat("Tower 6 Range", tower6Range);                                     //Store the tower's current range

        //Tower 7 Values//
        PlayerPrefs.SetInt("Tower 7 Passive Level", tower7PassiveLevel);                                         //Store the tower 7's unique passive skill level
        PlayerPrefs.SetInt("Tower 7 Tier", tower7Tier);                                           //Store the tier of tower 7
        PlayerPrefs.SetInt("Tower 7 Level", tower7Level);                                         //Store the level of tower 7
        PlayerPrefs.SetInt("Tower 7 Bonus", tower7Bonus);                                     //Store the kill bonus of tower 7
        PlayerPrefs.SetInt("Tower 7 Kills", tower7Kills);                                       //Store the number of kills for tower 7
        PlayerPrefs.SetString("Tower 7 Damage", tower7BaseDmg.ToString());                           //Store the base damage towards enemies of tower 7 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 7 Cost", tower7BaseCost.ToString());                           //Store the current cost to upgrade tower 7 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 7 Current Mana", tower7CurrentMana);                                   //Store the current amount of mana for tower 7
        PlayerPrefs.SetString("Tower 7 Passive Title", tower7PassiveSkillTitle);                              //Store the tower 7's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 7 Crit Chance", tower7CritChance);                              //Store the player's crit chance for tower 7
        PlayerPrefs.SetFloat("Tower 7 Crit Damage", tower7CritDamage);                              //Store the amount of extra crit damage for tower 7
        PlayerPrefs.SetFloat("Tower 7 Range", tower7Range);                                     //Store the tower's current range

        //Tower 8 Values//
        PlayerPrefs.SetInt("Tower 8 Passive Level", tower8PassiveLevel);                                         //Store the tower 8's unique passive skill level
        PlayerPrefs.SetInt("Tower 8 Tier", tower8Tier);                                           //Store the tier of tower 8
        PlayerPrefs.SetInt("Tower 8 Level", tower8Level);                                         //Store the level of tower 8
        PlayerPrefs.SetInt("Tower 8 Bonus", tower8Bonus);                                     //Store the kill bonus of tower 8
        PlayerPrefs.SetInt("Tower 8 Kills", tower8Kills);                                       //Store the number of kills for tower 8
        PlayerPrefs.SetString("Tower 8 Damage", tower8BaseDmg.ToString());                           //Store the base damage towards enemies of tower 8 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 8 Cost", tower8BaseCost.ToString());                           //Store the current cost to upgrade tower 8 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 8 Current Mana", tower8CurrentMana);                                   //Store the current amount of mana for tower 8
        PlayerPrefs.SetString("Tower 8 Passive Title", tower8PassiveSkillTitle);                              //Store the tower 8's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 8 Crit Chance", tower8CritChance);                              //Store the player's crit chance for tower 8
        PlayerPrefs.SetFloat("Tower 8 Crit Damage", tower8CritDamage);                              //Store the amount of extra crit damage for tower 8
        PlayerPrefs.SetFloat("Tower 8 Range", tower8Range);                                     //Store the tower's current range

        //Tower 9 Values//
        PlayerPrefs.SetInt("Tower 9 Passive Level", tower9PassiveLevel);                                         //Store the tower 9's unique passive skill level
        PlayerPrefs.SetInt("Tower 9 Tier", tower9Tier);                                           //Store the tier of tower 9
        PlayerPrefs.SetInt("Tower 9 Level", tower9Level);                                         //Store the level of tower 9
        PlayerPrefs.SetInt("Tower 9 Bonus", tower9Bonus);                                     //Store the kill bonus of tower 9
        PlayerPrefs.SetInt("Tower 9 Kills", tower9Kills);                                       //Store the number of kills for tower 9
        PlayerPrefs.SetString("Tower 9 Damage", tower9BaseDmg.ToString());                           //Store the base damage towards enemies of tower 9 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 9 Cost", tower9BaseCost.ToString());                           //Store the current cost to upgrade tower 9 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 9 Current Mana", tower9CurrentMana);                                   //Store the current amount of mana for tower 9
        PlayerPrefs.SetString("Tower 9 Passive Title", tower9PassiveSkillTitle);                              //Store the tower 9's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 9 Crit Chance", tower9CritChance);                              //Store the player's crit chance for tower 9
        PlayerPrefs.SetFloat("Tower 9 Crit Damage", tower9CritDamage);                              //Store the amount of extra crit damage for tower 9
        PlayerPrefs.SetFloat("Tower 9 Range", tower9Range);                                     //Store the tower's current range

        //Tower 10 Values//
        PlayerPrefs.SetInt("Tower 10 Passive Level", tower10PassiveLevel);                                         //Store the tower 10's unique passive skill level
        PlayerPrefs.SetInt("Tower 10 Tier", tower10Tier);                                           //Store the tier of tower 10
        PlayerPrefs.SetInt("Tower 10 Level", tower10Level);                                         //Store the level of tower 10
        PlayerPrefs.SetInt("Tower 10 Bonus", tower10Bonus);                                     //Store the kill bonus of tower 10
        PlayerPrefs.SetInt("Tower 10 Kills", tower10Kills);                                       //Store the number of kills for tower 10
        PlayerPrefs.SetString("Tower 10 Damage", tower10BaseDmg.ToString());                           //Store the base damage towards enemies of tower 10 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 10 Cost", tower10BaseCost.ToString());                           //Store the current cost to upgrade tower 10 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 10 Current Mana", tower10CurrentMana);                                   //Store the current amount of mana for tower 10
        PlayerPrefs.SetString("Tower 10 Passive Title", tower10PassiveSkillTitle);                              //Store the tower 10's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 10 Crit Chance", tower10CritChance);                              //Store the player's crit chance for tower 10
        PlayerPrefs.SetFloat("Tower 10 Crit Damage", tower10CritDamage);                              //Store the amount of extra crit damage for tower 10
        PlayerPrefs.SetFloat("Tower 10 Range", tower10Range);                                     //Store the tower's current range
                                                                          
        //Tower 11 Values//
        PlayerPrefs.SetInt("Tower 11 Passive Level", tower11PassiveLevel);                                         //Store the tower 11's unique passive skill level
        PlayerPrefs.SetInt("Tower 11 Tier", tower11Tier);                                           //Store the tier of tower 11
        PlayerPrefs.SetInt("Tower 11 Level", tower11Level);                                         //Store the level of tower 11
        PlayerPrefs.SetInt("Tower 11 Bonus", tower11Bonus);                                     //Store the kill bonus of tower 11
        PlayerPrefs.SetInt("Tower 11 Kills", tower11Kills);                                       //Store the number of kills for tower 11
        PlayerPrefs.SetString("Tower 11 Damage", tower11BaseDmg.ToString());                           //Store the base damage towards enemies of tower 11 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 11 Cost", tower11BaseCost.ToString());                           //Store the current cost to upgrade tower 11 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 11 Current Mana", tower11CurrentMana);                                   //Store the current amount of mana for tower 11
        PlayerPrefs.SetString("Tower 11 Passive Title", tower11PassiveSkillTitle);                              //Store the tower 11's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 11 Crit Chance", tower11CritChance);                              //Store the player's crit chance for tower 11
        PlayerPrefs.SetFloat("Tower 11 Crit Damage", tower11CritDamage);                              //Store the amount of extra crit damage for tower 11
        PlayerPrefs.SetFloat("Tower 11 Range", tower11Range);                                     //Store the tower's current range
                                                                          
        //Tower 12 Values//
        PlayerPrefs.SetInt("Tower 12 Passive Level", tower12PassiveLevel);                                         //Store the tower 12's unique passive skill level
        PlayerPrefs.SetInt("Tower 12 Tier", tower12Tier);                                           //Store the tier of tower 12
        PlayerPrefs.SetInt("Tower 12 Level", tower12Level);                                         //Store the level of tower 12
        PlayerPrefs.SetInt("Tower 12 Bonus", tower12Bonus);                                     //Store the kill bonus of tower 12
        PlayerPrefs.SetInt("Tower 12 Kills", tower12Kills);                                       //Store the number of kills for tower 12
        PlayerPrefs.SetString("Tower 12 Damage", tower12BaseDmg.ToString());                           //Store the base damage towards enemies of tower 12 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 12 Cost", tower12BaseCost.ToString());                           //Store the current cost to upgrade tower 12 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 12 Current Mana", tower12CurrentMana);                                   //Store the current amount of mana for tower 12
        PlayerPrefs.SetString("Tower 12 Passive Title", tower12PassiveSkillTitle);                              //Store the tower 12's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 12 Crit Chance", tower12CritChance);                              //Store the player's crit chance for tower 12
        PlayerPrefs.SetFloat("Tower 12 Crit Damage", tower12CritDamage);                              //Store the amount of extra crit damage for tower 12
        PlayerPrefs.SetFloat("Tower 12 Range", tower12Range);                                     //Store the tower's current range



        //Tower 13 Values//
        PlayerPrefs.SetInt("Tower 13 Passive Level", tower13PassiveLevel);                                         //Store the tower 13's unique passive skill level
        PlayerPrefs.SetInt("Tower 13 Tier", tower13Tier);                                           //Store the tier of tower 13
        PlayerPrefs.SetInt("Tower 13 Level", tower13Level);                                         //Store the level of tower 13
        PlayerPrefs.SetInt("Tower 13 Bonus", tower13Bonus);                                     //Store the kill bonus of tower 13
        PlayerPrefs.SetInt("Tower 13 Kills", tower13Kills);                                       //Store the number of kills for tower 13
        PlayerPrefs.SetString("Tower 13 Damage", tower13BaseDmg.ToString());                           //Store the base damage towards enemies of tower 13 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 13 Cost", tower13BaseCost.ToString());                           //Store the current cost to upgrade tower 13 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 13 Current Mana", tower13CurrentMana);                                   //Store the current amount of mana for tower 13
        PlayerPrefs.SetString("Tower 13 Passive Title", tower13PassiveSkillTitle);                              //Store the tower 13's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 13 Crit Chance", tower13CritChance);                              //Store the player's crit chance for tower 13
        PlayerPrefs.SetFloat("Tower 13 Crit Damage", tower13CritDamage);                              //Store the amount of extra crit damage for tower 13
        PlayerPrefs.SetFloat("Tower 13 Range", tower13Range);                                     //Store the tower's current range
                                                                          
        //Tower 14 Values//
        PlayerPrefs.SetInt("Tower 14 Passive Level", tower14PassiveLevel);                                         //Store the tower 14's unique passive skill level
        PlayerPrefs.SetInt("Tower 14 Tier", tower14Tier);                                           //Store the tier of tower 14
        PlayerPrefs.SetInt("Tower 14 Level", tower14Level);                                         //Store the level of tower 14
        PlayerPrefs.SetInt("Tower 14 Bonus", tower14Bonus);                                     //Store the kill bonus of tower 14
        PlayerPrefs.SetInt("Tower 14 Kills", tower14Kills);                                       //Store the number of kills for tower 14
        PlayerPrefs.SetString("Tower 14 Damage", tower14BaseDmg.ToString());                           //Store the base damage towards enemies of tower 14 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 14 Cost", tower14BaseCost.ToString());                           //Store the current cost to upgrade tower 14 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 14 Current Mana", tower14CurrentMana);                                   //Store the current amount of mana for tower 14
        PlayerPrefs.SetString("Tower 14 Passive Title", tower14PassiveSkillTitle);                              //Store the tower 14's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 14 Crit Chance", tower14CritChance);                              //Store the player's crit chance for tower 14
        PlayerPrefs.SetFloat("Tower 14 Crit Damage", tower14CritDamage);                              //Store the amount of extra crit damage for tower 14
        PlayerPrefs.SetFloat("Tower 14 Range", tower14Range);                                     //Store the tower's current range
                                                                          
        //Tower 15 Values//
        PlayerPrefs.SetInt("Tower 15 Passive Level", tower15PassiveLevel);                                         //Store the tower 15's unique passive skill level
        PlayerPrefs.SetInt("Tower 15 Tier", tower15Tier);                                           //Store the tier of tower 15
        PlayerPrefs.SetInt("Tower 15 Level", tower15Level);                                         //Store the level of tower 15
        PlayerPrefs.SetInt("Tower 15 Bonus", tower15Bonus);                                     //Store the kill bonus of tower 15
        PlayerPrefs.SetInt("Tower 15 Kills", tower15Kills);                                       //Store the number of kills for tower 15
        PlayerPrefs.SetString("Tower 15 Damage", tower15BaseDmg.ToString());                           //Store the base damage towards enemies of tower 15 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 15 Cost", tower15BaseCost.ToString());                           //Store the current cost to upgrade tower 15 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 15 Current Mana", tower15CurrentMana);                                   //Store the current amount of mana for tower 15
        PlayerPrefs.SetString("Tower 15 Passive Title", tower15PassiveSkillTitle);                              //Store the tower 15's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 15 Crit Chance", tower15CritChance);                              //Store the player's crit chance for tower 15
        PlayerPrefs.SetFloat("Tower 15 Crit Damage", tower15CritDamage);                              //Store the amount of extra crit damage for tower 15
        PlayerPrefs.SetFloat("Tower 15 Range", tower15Range);                                     //Store the tower's current range
                                                                          
        //Tower 16 Values//
        PlayerPrefs.SetInt("Tower 16 Passive Level", tower16PassiveLevel);                                         //Store the tower 16's unique passive skill level
        PlayerPrefs.SetInt("Tower 16 Tier", tower16Tier);                                           //Store the tier of tower 16
        PlayerPrefs.SetInt("Tower 16 Level", tower16Level);                                         //Store the level of tower 16
        PlayerPrefs.SetInt("Tower 16 Bonus", tower16Bonus);                                     //Store the kill bonus of tower 16
        PlayerPrefs.SetInt("Tower 16 Kills", tower16Kills);                                       //Store the number of kills for tower 16
        PlayerPrefs.SetString("Tower 16 Damage", tower16BaseDmg.ToString());                           //Store the base damage towards enemies of tower 16 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 16 Cost", tower16BaseCost.ToString());                           //Store the current cost to upgrade tower 16 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 16 Current Mana", tower16CurrentMana);                                   //Store the current amount of mana for tower 16
        PlayerPrefs.SetString("Tower 16 Passive Title", tower16PassiveSkillTitle);                              //Store the tower 16's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 16 Crit Chance", tower16CritChance);                              //Store the player's crit chance for tower 16
        PlayerPrefs.SetFloat("Tower 16 Crit Damage", tower16CritDamage);                              //Store the amount of extra crit damage for tower 16
        PlayerPrefs.SetFloat("Tower 16 Range", tower16Range);                                     //Store the tower's current range

        //Tower 17 Values//
        PlayerPrefs.SetInt("Tower 17 Passive Level", tower17PassiveLevel);                                         //Store the tower 17's unique passive skill level
        PlayerPrefs.SetInt("Tower 17 Tier", tower17Tier);                                           //Store the tier of tower 17
        PlayerPrefs.SetInt("Tower 17 Level", tower17Level);                                         //Store the level of tower 17
        PlayerPrefs.SetInt("Tower 17 Bonus", tower17Bonus);                                     //Store the kill bonus of tower 17
        PlayerPrefs.SetInt("Tower 17 Kills", tower17Kills);                                       //Store the number of kills for tower 17
        PlayerPrefs.SetString("Tower 17 Damage", tower17BaseDmg.ToString());                           //Store the base damage towards enemies of tower 17 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 17 Cost", tower17BaseCost.ToString());                           //Store the current cost to upgrade tower 17 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 17 Current Mana", tower17CurrentMana);                                   //Store the current amount of mana for tower 17
        PlayerPrefs.SetString("Tower 17 Passive Title", tower17PassiveSkillTitle);                              //Store the tower 17's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 17 Crit Chance", tower17CritChance);                              //Store the player's crit chance for tower 17
        PlayerPrefs.SetFloat("Tower 17 Crit Damage", tower17CritDamage);                              //Store the amount of extra crit damage for tower 17
        PlayerPrefs.SetFloat("Tower 17 Range", tower17Range);                                     //Store the tower's current range

        //Tower 18 Values//
        PlayerPrefs.SetInt("Tower 18 Passive Level", tower18PassiveLevel);                                         //Store the tower 18's unique passive skill level
        PlayerPrefs.SetInt("Tower 18 Tier", tower18Tier);                                           //Store the tier of tower 18
        PlayerPrefs.SetInt("Tower 18 Level", tower18Level);                                         //Store the level of tower 18
        PlayerPrefs.SetInt("Tower 18 Bonus", tower18Bonus);                                     //Store the kill bonus of tower 18
        PlayerPrefs.SetInt("Tower 18 Kills", tower18Kills);                                       //Store the number of kills for tower 18
        PlayerPrefs.SetString("Tower 18 Damage", tower18BaseDmg.ToString());                           //Store the base damage towards enemies of tower 18 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 18 Cost", tower18BaseCost.ToString());                           //Store the current cost to upgrade tower 18 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 18 Current Mana", tower18CurrentMana);                                   //Store the current amount of mana for tower 18
        PlayerPrefs.SetString("Tower 18 Passive Title", tower18PassiveSkillTitle);                              //Store the tower 18's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 18 Crit Chance", tower18CritChance);                              //Store the player's crit chance for tower 18
        PlayerPrefs.SetFloat("Tower 18 Crit Damage", tower18CritDamage);                              //Store the amount of extra crit damage for tower 18
        PlayerPrefs.SetFloat("Tower 18 Range", tower18Range);                                     //Store the tower's current range
                                                                          
        //Tower 19 Values//
        PlayerPrefs.SetInt("Tower 19 Passive Level", tower19PassiveLevel);                                         //Store the tower 19's unique passive skill level
        PlayerPrefs.SetInt("Tower 19 Tier", tower19Tier);                                           //Store the tier of tower 19
        PlayerPrefs.SetInt("Tower 19 Level", tower19Level);                                         //Store the level of tower 19
        PlayerPrefs.SetInt("Tower 19 Bonus", tower19Bonus);                                     //Store the kill bonus of tower 19
        PlayerPrefs.SetInt("Tower 19 Kills", tower19Kills);                                       //Store the number of kills for tower 19
        PlayerPrefs.SetString("Tower 19 Damage", tower19BaseDmg.ToString());                           //Store the base damage towards enemies of tower 19 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 19 Cost", tower19BaseCost.ToString());                           //Store the current cost to upgrade tower 19 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 19 Current Mana", tower19CurrentMana);                                   //Store the current amount of mana for tower 19
        PlayerPrefs.SetString("Tower 19 Passive Title", tower19PassiveSkillTitle);                              //Store the tower 19's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 19 Crit Chance", tower19CritChance);                              //Store the player's crit chance for tower 19
        PlayerPrefs.SetFloat("Tower 19 Crit Damage", tower19CritDamage);                              //Store the amount of extra crit damage for tower 19
        PlayerPrefs.SetFloat("Tower 19 Range", tower19Range);                                     //Store the tower's current range
                                                                          
        //Tower 20 Values//
        PlayerPrefs.SetInt("Tower 20 Passive Level", tower20PassiveLevel);                                         //Store the tower 20's unique passive skill level
        PlayerPrefs.SetInt("Tower 20 Tier", tower20Tier);                                           //Store the tier of tower 20
        PlayerPrefs.SetInt("Tower 20 Level", tower20Level);                                         //Store the level of tower 20
        PlayerPrefs.SetInt("Tower 20 Bonus", tower20Bonus);                                     //Store the kill bonus of tower 20
        PlayerPrefs.SetInt("Tower 20 Kills", tower20Kills);                                       //Store the number of kills for tower 20
        PlayerPrefs.SetString("Tower 20 Damage", tower20BaseDmg.ToString());                           //Store the base damage towards enemies of tower 20 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 20 Cost", tower20BaseCost.ToString());                           //Store the current cost to upgrade tower 20 - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Tower 20 Current Mana", tower20CurrentMana);                                   //Store the current amount of mana for tower 20
        PlayerPrefs.SetString("Tower 20 Passive Title", tower20PassiveSkillTitle);                              //Store the tower 20's unique passive skill title (we need this)
        PlayerPrefs.SetFloat("Tower 20 Crit Chance", tower20CritChance);                              //Store the player's crit chance for tower 20
        PlayerPrefs.SetFloat("Tower 20 Crit Damage", tower20CritDamage);                              //Store the amount of extra crit damage for tower 20
        // Tower 20's range finishes this block. Each of the 20 tower blocks writes the same twelve
        // keys with the same types.
        PlayerPrefs.SetFloat("Tower 20 Range", tower20Range);

        //Initial Tower Values//
        PlayerPrefs.SetString("Tower 1 Initial Dmg", tower1InitialDmg.ToString());                       //Store the initial damage of tower 1 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 2 Initial Dmg", tower2InitialDmg.ToString());                       //Store the initial damage of tower 2 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 3 Initial Dmg", tower3InitialDmg.ToString());                       //Store the initial damage of tower 3 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 4 Initial Dmg", tower4InitialDmg.ToString());                       //Store the initial damage of tower 4 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 5 Initial Dmg", tower5InitialDmg.ToString());                       //Store the initial damage of tower 5 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 6 Initial Dmg", tower6InitialDmg.ToString());                       //Store the initial damage of tower 6 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 7 Initial Dmg", tower7InitialDmg.ToString());                       //Store the initial damage of tower 7 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 8 Initial Dmg", tower8InitialDmg.ToString());                       //Store the initial damage of tower 8 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 9 Initial Dmg", tower9InitialDmg.ToString());                       //Store the initial damage of tower 9 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 10 Initial Dmg", tower10InitialDmg.ToString());                     //Store the initial damage of tower 10 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 11 Initial Dmg", tower11InitialDmg.ToString());                     //Store the initial damage of tower 11 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 12 Initial Dmg", tower12InitialDmg.ToString());                     //Store the initial damage of tower 12 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 13 Initial Dmg", tower13InitialDmg.ToString());                     //Store the initial damage of tower 13 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 14 Initial Dmg", tower14InitialDmg.ToString());                     //Store the initial damage of tower 14 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 15 Initial Dmg", tower15InitialDmg.ToString());                     //Store the initial damage of tower 15 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 16 Initial Dmg", tower16InitialDmg.ToString());                     //Store the initial damage of tower 16 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 17 Initial Dmg", tower17InitialDmg.ToString());                     //Store the initial damage of tower 17 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 18 Initial Dmg", tower18InitialDmg.ToString());                     //Store the initial damage of tower 18 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetString("Tower 19 Initial Dmg", tower19InitialDmg.ToString());                     //Store the initial damage of tower 19 (what its dmg would be without crit bonus) - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        // Tower 20's initial damage is stored as text, like the other 19.
        PlayerPrefs.SetString("Tower 20 Initial Dmg", tower20InitialDmg.ToString());

        // Each spot stores an int that identifies the tower placed there. Nothing here checks that
        // two spots hold different towers.
        PlayerPrefs.SetInt("Tower At Spot 1", towerAtSpot1);                                           //Stores which tower is at spot 1
        PlayerPrefs.SetInt("Tower At Spot 2", towerAtSpot2);                                           //Stores which tower is at spot 2
        PlayerPrefs.SetInt("Tower At Spot 3", towerAtSpot3);                                           //Stores which tower is at spot 3
        PlayerPrefs.SetInt("Tower At Spot 4", towerAtSpot4);                                           //Stores which tower is at spot 4
        PlayerPrefs.SetInt("Tower At Spot 5", towerAtSpot5);                                           //Stores which tower is at spot 5
        PlayerPrefs.SetInt("Tower At Spot 6", towerAtSpot6);                                           //Stores which tower is at spot 6
        PlayerPrefs.SetInt("Tower At Spot 7", towerAtSpot7);                                           //Stores which tower is at spot 7
        PlayerPrefs.SetInt("Tower At Spot 8", towerAtSpot8);                                           //Stores which tower is at spot 8
        PlayerPrefs.SetInt("Tower At Spot 9", towerAtSpot9);                                           //Stores which tower is at spot 9
        PlayerPrefs.SetInt("Tower At Spot 10", towerAtSpot10);                                         //Stores which tower is at spot 10
        PlayerPrefs.SetInt("Tower At Spot 11", towerAtSpot11);                                         //Stores which tower is at spot 11
        PlayerPrefs.SetInt("Tower At Spot 12", towerAtSpot12);                                         //Stores which tower is at spot 12
        PlayerPrefs.SetInt("Tower At Spot 13", towerAtSpot13);                                         //Stores which tower is at spot 13
        PlayerPrefs.SetInt("Tower At Spot 14", towerAtSpot14);                                         //Stores which tower is at spot 14
        PlayerPrefs.SetInt("Tower At Spot 15", towerAtSpot15);                                         //Stores which tower is at spot 15
        PlayerPrefs.SetInt("Tower At Spot 16", towerAtSpot16);                                         //Stores which tower is at spot 16
        PlayerPrefs.SetInt("Tower At Spot 17", towerAtSpot17);                                         //Stores which tower is at spot 17
        PlayerPrefs.SetInt("Tower At Spot 18", towerAtSpot18);                                         //Stores which tower is at spot 18
        PlayerPrefs.SetInt("Tower At Spot 19", towerAtSpot19);                                         //Stores which tower is at spot 19
        PlayerPrefs.SetInt("Tower At Spot 20", towerAtSpot20);                                         //Stores which tower is at spot 20

        //Aura Values//
        PlayerPrefs.SetInt("Aura On Level", auraOnLevel);                                             //Stores the value of the main aura on level
        PlayerPrefs.SetInt("Aura 1 Level", aura1Level);                                               //Stores the value of the aura 1 level
        PlayerPrefs.SetInt("Aura 2 Level", aura2Level);                                               //Stores the value of the aura 2 level
        PlayerPrefs.SetInt("Aura 3 Level", aura3Level);                                               //Stores the value of the aura 3 level
        PlayerPrefs.SetInt("Aura 4 Level", aura4Level);                                               //Stores the value of the aura 4 level
        PlayerPrefs.SetInt("Aura 5 Level", aura5Level);                                               //Stores the value of the aura 5 level
        PlayerPrefs.SetInt("Aura 6 Level", aura6Level);                                               //Stores the value of the aura 6 level
        PlayerPrefs.SetInt("Aura 7 Level", aura7Level);                                               //Stores the value of the aura 7 level
        PlayerPrefs.SetInt("Aura 8 Level", aura8Level);                                               //Stores the value of the aura 8 level
        PlayerPrefs.SetInt("Aura 9 Level", aura9Level);                                               //Stores the value of the aura 9 level


        //Blueprint Values//
        PlayerPrefs.SetInt("bpOnLevel", bpOnLevel);                                             //Store the value of the main blueprint on level
        PlayerPrefs.SetInt("bpHeavyAssaultLevel", bpHeavyAssaultLevel);                         //Store the current tech level for heavy assault
        PlayerPrefs.SetInt("bpAssassinBladeLevel", bpAssassinBladeLevel);                         //Store the current tech level for assassins blade
        PlayerPrefs.SetInt("bpEvilEyesLevel", bpEvilEyesLevel);                         //Store the current tech level for evil eyes
        PlayerPrefs.SetInt("bpLockedOnLevel", bpLockedOnLevel);                         //Store the current tech level for locked on
        PlayerPrefs.SetInt("bpMysticStaffLevel", bpMysticStaffLevel);                         //Store the current tech level for mystic staff
        PlayerPrefs.SetInt("bpShamansSpiritLevel", bpShamansSpiritLevel);                         //Store the current tech level for shamans spirit
        PlayerPrefs.SetInt("bpEnchantmentsLevel", bpEnchantmentsLevel);                         //Store the current tech level for enchantments
        PlayerPrefs.SetInt("bpMagicStoneLevel", bpMagicStoneLevel);                         //Store the current tech level for magic stone
        PlayerPrefs.SetInt("bpInvigorateLevel", bpInvigorateLevel);                         //Store the current tech level for invigorate
        PlayerPrefs.SetInt("bpRetentionLevel", bpRetentionLevel);                         //Store the current tech level for retention
        PlayerPrefs.SetInt("bpPillageLevel", bpPillageLevel);                         //Store the current tech level for pillage
        PlayerPrefs.SetInt("bpRagsToRichesLevel", bpRagsToRichesLevel);                         //Store the current tech level for rags to riches
        PlayerPrefs.SetInt("bpFavoredLevel", bpFavoredLevel);                         //Store the current tech level for favored
        PlayerPrefs.SetInt("bpFortuitousLevel", bpFortuitousLevel);                         //Store the current tech level for fortuitous
        PlayerPrefs.SetInt("bpOpulenceLevel", bpOpulenceLevel);                         //Store the current tech level for opulent
        PlayerPrefs.SetInt("bpNegotiatorLevel", bpNegotiatorLevel);                         //Store the current tech level for negotiator
        PlayerPrefs.SetInt("bpDeceptionLevel", bpDeceptionLevel);                         //Store the current tech level for deception
        PlayerPrefs.SetInt("bpFearTacticsLevel", bpFearTacticsLevel);                         //Store the current tech level for fear tactics
        PlayerPrefs.SetInt("bpTreasureHunterLevel", bpTreasureHunterLevel);                         //Store the current tech level for treasure hunter
        PlayerPrefs.SetInt("bpBusinessmanLevel", bpBusinessmanLevel);                         //Store the current tech level for business
        // Preservation finishes the blueprint levels.
        PlayerPrefs.SetInt("bpPreservationLevel", bpPreservationLevel);


        // Purchase flags are saved only to PlayerPrefs here, along with every other value.
        PlayerPrefs.SetInt("IAP Skip Ads", iapSkipAds);                                         //Store whether or not the player has enabled IAP that skips ads active
        PlayerPrefs.SetInt("IAP Dmg Boost", iapDmgBoost);                                       //Store whether or not the player has enabled IAP that boost damage active
        PlayerPrefs.SetInt("IAP Coins Boost", iapCoinsBoost);                                     //Store whether or not the player has enabled IAP that boosts coins gained active
        PlayerPrefs.SetInt("IAP Gems Boost", iapGemsBoost);                                     //Store whether or not the player has enabled IAP that boosts gems gained active
        PlayerPrefs.SetInt("IAP Orbs Boost", iapOrbsBoost);                                     //Store whether or not the player has enabled IAP that boosts orbs gained active

        PlayerPrefs.SetInt("Bg Music", bgMusicOn);                                             //Store whether or not background music should be played
        PlayerPrefs.SetInt("Sound Effects", soundEffectsOn);                                         //Store whether or not sound effects should be played
        PlayerPrefs.SetInt("Weather Effects", weatherEffectsOn);                                         //Store whether or not weather effects should be shown
        PlayerPrefs.SetInt("Speed Boost", speedBoostOn);                                         //Store whether or not the speed boost is on



        //Achievement Values//
        PlayerPrefs.SetInt("Time Played", achTimePlayed);                                     //Store the progress towards the time played achievement
        PlayerPrefs.SetInt("Highest Wave", achHighestWave);                                     //Store the progress towards the highest wave achievement
        PlayerPrefs.SetInt("Prestiges", achPrestiges);                                     //Store the progress towards the prestiges achievement
        PlayerPrefs.SetInt("Skills Used", achSkillsUsed);                                     //Store the progress towards the skills used achievement
        PlayerPrefs.SetInt("Tower Levels", achTowerLevels);                                     //Store the progress towards the tower levels achievement
        PlayerPrefs.SetInt("Equip Found", achEquipFound);                                     //Store the progress towards the equipment found achievement
        PlayerPrefs.SetInt("Aura Levels", achAuraLevels);                                     //Store the progress towards the aura levels achievement
        PlayerPrefs.SetInt("Blueprints", achBlueprints);                                     //Store the progress towards the blueprints found achievement

        PlayerPrefs.SetInt("Enemies Killed", achEnemiesKilled);                                     //Store the progress towards the enemies killed achievement
        PlayerPrefs.SetInt("Bosses Killed", achBossesKilled);                                     //Store the progress towards the bosses killed achievement
        PlayerPrefs.SetInt("Critical Hits", achCritHits);                                     //Store the progress towards the enemies critical hits achievement
        PlayerPrefs.SetInt("Chests Found", achChestsFound);                                     //Store the progress towards the chests found achievement

        PlayerPrefs.SetInt("Skill Trees", achSkillTrees);                                     //Store the progress towards the skill trees unlocked achievement

        PlayerPrefs.SetInt("Time Played Level", achTimePlayedLevel);                                     //Store the achievement level for the time played achievement
        PlayerPrefs.SetInt("Highest Wave Level", achHighestWaveLevel);                                     //Store the achievement level for the highest wave played achievement
        PlayerPrefs.SetInt("Prestiges Level", achPrestigesLevel);                                     //Store the achievement level for prestiges done
        PlayerPrefs.SetInt("Skills Used Level", achSkillsUsedLevel);                                     //Store the achievement level for skills used
        PlayerPrefs.SetInt("Tower Levels Level", achTowerLevelsLevel);                                     //Store the achievement level for tower levels found
        PlayerPrefs.SetInt("Equip Found Level", achEquipFoundLevel);                                     //Store the achievement level for equipment found
        PlayerPrefs.SetInt("Aura Levels Level", achAuraLevelsLevel);                                     //Store the achievement level for aura levels found
        PlayerPrefs.SetInt("Blueprints Level", achBlueprintsLevel);                                     //Store the achievement level for blueprints found
        PlayerPrefs.SetInt("Enemies Killed Level", achEnemiesKilledLevel);                                     //Store the achievement level for enemies killed
        PlayerPrefs.SetInt("Bosses Killed Level", achBossesKilledLevel);                                     //Store the achievement level for bosses killed
        PlayerPrefs.SetInt("Critical Hits Level", achCritHitsLevel);                                     //Store the achievement level for critical hits found
        PlayerPrefs.SetInt("Chests Found Level", achChestsFoundLevel);                                     //Store the achievement level for chests found
        PlayerPrefs.SetInt("Daily Missions Level", achDailyMissionsLevel);                                     //Store the achievement level for daily missions completed

        PlayerPrefs.SetInt("Skill Points Level", achSkillPointsLevel);                                     //Store the achievement level for skill points used
        PlayerPrefs.SetInt("Skill Trees Level", achSkillTreesLevel);                                     //Store the achievement level for skill trees unlocked

        //Misc Values/
        PlayerPrefs.SetInt("First Play", firstPlay);                                             //Store whether or not the player has played first
        PlayerPrefs.SetInt("Map To Use", mapToUse);                                            //Store which map should be used
        PlayerPrefs.SetInt("Prestige Aura Level", prestigeAuraLevel);                                  //Store the stored aura level from last prestige
        // The code date is stored as the field's own string. No date formatting is applied here,
        // unlike the time away stamp.
        PlayerPrefs.SetString("Used Code Date", usedCodeDate);                               //Store the stored last date the player has used a code


        //Total Values//
        PlayerPrefs.SetInt("Total Waves", totalWaves);                                         //Store the stored amount of total waves the player has played
        // The gold total is kept as text for the same reason as the gold balance. The other totals
        // below are ints.
        PlayerPrefs.SetString("Total Gold Earned", totalGoldEarned.ToString());                        //Store the stored amount of total gold earned - NOTE: since the game uses larger numbers, we need to use a string instead of an int!
        PlayerPrefs.SetInt("Total Gems Earned", totalGemsEarned);                                //Store the stored amount of total gems earned
        PlayerPrefs.SetInt("Total Orbs Earned", totalOrbsEarned);                                //Store the stored amount of total orbs earned
        PlayerPrefs.SetInt("Total Rubies Earned", totalRubiesEarned);                                            //Store the stored amount of total rubies earned
        PlayerPrefs.SetInt("Total Missions Done", totalMissionsDone);                                //Store the stored amount of total times a mission was done

        //Tower Kill Totals//
        PlayerPrefs.SetInt("Tower 1 Total Kills", tower1TotalKills);                                               //Store the stored amount of total kills for tower 1
        PlayerPrefs.SetInt("Tower 2 Total Kills", tower2TotalKills);                                               //Store the stored amount of total kills for tower 2
        PlayerPrefs.SetInt("Tower 3 Total Kills", tower3TotalKills);                                               //Store the stored amount of total kills for tower 3
        PlayerPrefs.SetInt("Tower 4 Total Kills", tower4TotalKills);                                               //Store the stored amount of total kills for tower 4
        PlayerPrefs.SetInt("Tower 5 Total Kills", tower5TotalKills);                                               //Store the stored amount of total kills for tower 5
        PlayerPrefs.SetInt("Tower 6 Total Kills", tower6TotalKills);                                               //Store the stored amount of total kills for tower 6
        PlayerPrefs.SetInt("Tower 7 Total Kills", tower7TotalKills);                                               //Store the stored amount of total kills for tower 7
        PlayerPrefs.SetInt("Tower 8 Total Kills", tower8TotalKills);                                               //Store the stored amount of total kills for tower 8
        PlayerPrefs.SetInt("Tower 9 Total Kills", tower9TotalKills);                                               //Store the stored amount of total kills for tower 9
        PlayerPrefs.SetInt("Tower 10 Total Kills", tower10TotalKills);                                             //Store the stored amount of total kills for tower 10
        PlayerPrefs.SetInt("Tower 11 Total Kills", tower11TotalKills);                                             //Store the stored amount of total kills for tower 11
        PlayerPrefs.SetInt("Tower 12 Total Kills", tower12TotalKills);                                             //Store the stored amount of total kills for tower 12
        PlayerPrefs.SetInt("Tower 13 Total Kills", tower13TotalKills);                                             //Store the stored amount of total kills for tower 13
        PlayerPrefs.SetInt("Tower 14 Total Kills", tower14TotalKills);                                             //Store the stored amount of total kills for tower 14
        PlayerPrefs.SetInt("Tower 15 Total Kills", tower15TotalKills);                                             //Store the stored amount of total kills for tower 15
        PlayerPrefs.SetInt("Tower 16 Total Kills", tower16TotalKills);                                             //Store the stored amount of total kills for tower 16
        PlayerPrefs.SetInt("Tower 17 Total Kills", tower17TotalKills);                                             //Store the stored amount of total kills for tower 17
        PlayerPrefs.SetInt("Tower 18 Total Kills", tower18TotalKills);                                             //Store the stored amount of total kills for tower 18
        PlayerPrefs.SetInt("Tower 19 Total Kills", tower19TotalKills);                                             //Store the stored amount of total kills for tower 19
        // Tower 20's total kills finishes this block. Totals are ints, so each is limited to
        // 2,147,483,647.
        PlayerPrefs.SetInt("Tower 20 Total Kills", tower20TotalKills);

        //Mission Values//
        PlayerPrefs.SetString("Mission On Date", missionOnDate);                             //Store which date the missions were generated on
        PlayerPrefs.SetString("Mission 1 Title", mission1Title);                             //Store the title of mission 1
        PlayerPrefs.SetInt("Mission 1 Value 1", mission1Value1);                                 //Store the first tracker mission 1 should be checking
        PlayerPrefs.SetInt("Mission 1 Value 2", mission1Value2);                                 //Store the second tracker mission 1 should be checking
        PlayerPrefs.SetInt("Mission 1 Reward", mission1Reward);                                  //Store which reward ID the mission 1 should give
        PlayerPrefs.SetInt("Mission 1 Completed", mission1Completed);                              //Store which if mission 1 has been completed or not

        PlayerPrefs.SetString("Mission 2 Title", mission2Title);                             //Store the title of mission 2
        PlayerPrefs.SetInt("Mission 2 Value 1", mission2Value1);                                 //Store the first tracker mission 2 should be checking
        PlayerPrefs.SetInt("Mission 2 Value 2", mission2Value2);                                 //Store the second tracker mission 2 should be checking
        PlayerPrefs.SetInt("Mission 2 Reward", mission2Reward);                                  //Store which reward ID the mission 2 should give
        PlayerPrefs.SetInt("Mission 2 Completed", mission2Completed);                              //Store which if mission 2 has been completed or not

        PlayerPrefs.SetString("Mission 3 Title", mission3Title);                             //Store the title of mission 3
        PlayerPrefs.SetInt("Mission 3 Value 1", mission3Value1);                                 //Store the first tracker mission 3 should be checking
        PlayerPrefs.SetInt("Mission 3 Value 2", mission3Value2);                                 //Store the second tracker mission 3 should be checking
        PlayerPrefs.SetInt("Mission 3 Reward", mission3Reward);                                  //Store which reward ID the mission 3 should give
        PlayerPrefs.SetInt("Mission 3 Completed", mission3Completed);                              //Store which if mission 3 has been completed or not

        PlayerPrefs.SetString("Mission 4 Title", mission4Title);                             //Store the title of mission 4
        PlayerPrefs.SetInt("Mission 4 Value 1", mission4Value1);                                 //Store the first tracker mission 4 should be checking
        PlayerPrefs.SetInt("Mission 4 Value 2", mission4Value2);                                 //Store the second tracker mission 4 should be checking
        PlayerPrefs.SetInt("Mission 4 Reward", mission4Reward);                                  //Store which reward ID the mission 4 should give
        PlayerPrefs.SetInt("Mission 4 Completed", mission4Completed);                              //Store which if mission 4 has been completed or not

        PlayerPrefs.SetString("Mission 5 Title", mission5Title);                             //Store the title of mission 5
        PlayerPrefs.SetInt("Mission 5 Value 1", mission5Value1);                                 //Store the first tracker mission 5 should be checking
        PlayerPrefs.SetInt("Mission 5 Value 2", mission5Value2);                                 //Store the second tracker mission 5 should be checking
        PlayerPrefs.SetInt("Mission 5 Reward", mission5Reward);                                  //Store which reward ID the mission 5 should give
        PlayerPrefs.SetInt("Mission 5 Completed", mission5Completed);                              //Store which if mission 5 has been completed or not

        PlayerPrefs.SetString("Mission 6 Title", mission6Title);                             //Store the title of mission 6
        PlayerPrefs.SetInt("Mission 6 Value 1", mission6Value1);                                 //Store the first tracker mission 6 should be checking
        PlayerPrefs.SetInt("Mission 6 Value 2", mission6Value2);                                 //Store the second tracker mission 6 should be checking
        PlayerPrefs.SetInt("Mission 6 Reward", mission6Reward);                                  //Store which reward ID the mission 6 should give
        PlayerPrefs.SetInt("Mission 6 Completed", mission6Completed);                              //Store which if mission 6 has been completed or not

        // The starting wave and skill tree values are plain ints, one key per tree slot. Support
        // has eight slots; every other tree has two.
        PlayerPrefs.SetInt("Starting Wave", startingWave);
        PlayerPrefs.SetInt("Tree Normal 1", treeNormal1);
        PlayerPrefs.SetInt("Tree Normal 2", treeNormal2);
        PlayerPrefs.SetInt("Tree Frost 1", treeFrost1);
        PlayerPrefs.SetInt("Tree Frost 2", treeFrost2);
        PlayerPrefs.SetInt("Tree Speed 1", treeSpeed1);
        PlayerPrefs.SetInt("Tree Speed 2", treeSpeed2);
        PlayerPrefs.SetInt("Tree Splash 1", treeSplash1);
        PlayerPrefs.SetInt("Tree Splash 2", treeSplash2);
        PlayerPrefs.SetInt("Tree Poison 1", treePoison1);
        PlayerPrefs.SetInt("Tree Poison 2", treePoison2);
        PlayerPrefs.SetInt("Tree Multi 1", treeMulti1);
        PlayerPrefs.SetInt("Tree Multi 2", treeMulti2);
        PlayerPrefs.SetInt("Tree Sniper 1", treeSniper1);
        PlayerPrefs.SetInt("Tree Sniper 2", treeSniper2);
        PlayerPrefs.SetInt("Tree Chaos 1", treeChaos1);
        PlayerPrefs.SetInt("Tree Chaos 2", treeChaos2);
        PlayerPrefs.SetInt("Tree Support 1", treeSupport1);
        PlayerPrefs.SetInt("Tree Support 2", treeSupport2);
        PlayerPrefs.SetInt("Tree Support 3", treeSupport3);
        PlayerPrefs.SetInt("Tree Support 4", treeSupport4);
        PlayerPrefs.SetInt("Tree Support 5", treeSupport5);
        PlayerPrefs.SetInt("Tree Support 6", treeSupport6);
        PlayerPrefs.SetInt("Tree Support 7", treeSupport7);
        PlayerPrefs.SetInt("Tree Support 8", treeSupport8);

        // This value is stored as a string under the key "Has V2", just as the field holds it.
        PlayerPrefs.SetString("Has V2", hasV2);

        // Save comes last so that every Set call above is written to disk in one go. Without it,
        // the values stay in memory until Unity writes them on a normal quit, so a crash or a
        // killed process before then would lose this whole save. Any new key must be set above
        // this line to be included.
        PlayerPrefs.Save();
    }
}
