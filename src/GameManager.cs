/*
 * Holds the game's whole saved state as flat public fields on one MonoBehaviour and makes it
 * reachable to other scripts through the static Instance. Awake publishes the object first, then
 * sets frame and sleep behaviour, then calls loadOldData. Unity's lifecycle callbacks drive the
 * rest. Quitting stamps timeAwayTime with the current local time and calls saveOldData. Pausing
 * calls saveOldData and resuming calls loadOldData. Every field is public and mutable, so any
 * script holding Instance can change state that the next save call will see.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Security.Cryptography;
using System;

[System.Serializable]
public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Starts null and is assigned in Awake, so a script that reads it before this object's Awake
    /// has run gets null. Awake does not check for an existing holder, so a later GameManager that
    /// awakes simply replaces the reference.
    /// </summary>
    public static GameManager Instance = null;

    /// <summary>
    /// Public instance fields like this one are serialized by Unity with the component. Values set
    /// in a scene or prefab therefore apply before Awake runs. Gold is a double rather than an int:
    /// it goes far past int's 2,147,483,647 limit, but it holds whole numbers exactly only up to
    /// 2^53 (9,007,199,254,740,992), and larger sums round.
    /// </summary>
    public double goldAmt;
    /// <summary>
    /// These currencies are plain ints, and C# arithmetic is unchecked by default. Adding 1 to
    /// 2,147,483,647 wraps to -2,147,483,648 instead of throwing.
    /// </summary>
    public int gemsAmt, scrapsAmt, rubiesAmt, orbsAmt;

    /// <summary>
    /// Filled in OnApplicationQuit through Convert.ToString(DateTime.Now), which writes local time
    /// in the current culture's date format. Code that reads it back as a date has to parse it
    /// under that same culture.
    /// </summary>
    public string timeAwayTime;
    public int timeAwaySecs;
    public string lastDailyDate;
    /// <summary>
    /// Values that look like yes/no flags here, such as showCheaterPanel and hasRatedYet, are ints
    /// rather than bools, so any integer can be stored in them.
    /// </summary>
    public int consecDaysPlayed, showCheaterPanel, showRateMePanel, hasRatedYet, waveNumber;
    /// <summary>
    /// Doubles, like goldAmt, so they share the same 2^53 limit on exact whole values.
    /// </summary>
    public double enemyBaseHp, enemyBaseGold;
    public int currentTier;

    /// <summary>
    /// Towers 1 to 20 each repeat this same block of fields, with the tower number built into every
    /// name. A change to one tower's set of fields has to be made in all twenty blocks, and in any
    /// code that refers to them by name.
    /// </summary>
    public int tower1Tier, tower1Level, tower1Bonus, tower1Kills;
    /// <summary>
    /// Damage and cost are doubles, while tier, level, bonus and kills are ints that wrap past
    /// 2,147,483,647.
    /// </summary>
    public double tower1BaseDmg, tower1BaseCost;
    public int tower1CurrentMana;
    /// <summary>
    /// A string field starts as null, not as an empty string, until something assigns it. Code that
    /// reads it before loading must allow for null.
    /// </summary>
    public string tower1PassiveSkillTitle;
    /// <summary>
    /// Single-precision floats keep about seven significant digits, so very small increments to
    /// large values can be lost.
    /// </summary>
    public float tower1CritChance, tower1CritDamage, tower1Range;

    public int tower2Tier, tower2Level, tower2Bonus, tower2Kills;
    public double tower2BaseDmg, tower2BaseCost;
    public int tower2CurrentMana;
    public string tower2PassiveSkillTitle;
    public float tower2CritChance, tower2CritDamage, tower2Range;

    public int tower3Tier, tower3Level, tower3Bonus, tower3Kills;
    public double tower3BaseDmg, tower3BaseCost;
    public int tower3CurrentMana;
    public string tower3PassiveSkillTitle;
    public float tower3CritChance, tower3CritDamage, tower3Range;

    public int tower4Tier, tower4Level, tower4Bonus, tower4Kills;
    public double tower4BaseDmg, tower4BaseCost;
    public int tower4CurrentMana;
    public string tower4PassiveSkillTitle;
    public float tower4CritChance, tower4CritDamage, tower4Range;

    public int tower5Tier, tower5Level, tower5Bonus, tower5Kills;
    public double tower5BaseDmg, tower5BaseCost;
    public int tower5CurrentMana;
    public string tower5PassiveSkillTitle;
    public float tower5CritChance, tower5CritDamage, tower5Range;

    public int tower6Tier, tower6Level, tower6Bonus, tower6Kills;
    public double tower6BaseDmg, tower6BaseCost;
    public int tower6CurrentMana;
    public string tower6PassiveSkillTitle;
    public float tower6CritChance, tower6CritDamage, tower6Range;

    public int tower7Tier, tower7Level, tower7Bonus, tower7Kills;
    public double tower7BaseDmg, tower7BaseCost;
    public int tower7CurrentMana;
    public string tower7PassiveSkillTitle;
    public float tower7CritChance, tower7CritDamage, tower7Range;

    public int tower8Tier, tower8Level, tower8Bonus, tower8Kills;
    public double tower8BaseDmg, tower8BaseCost;
    public int tower8CurrentMana;
    public string tower8PassiveSkillTitle;
    public float tower8CritChance, tower8CritDamage, tower8Range;

    public int tower9Tier, tower9Level, tower9Bonus, tower9Kills;
    public double tower9BaseDmg, tower9BaseCost;
    public int tower9CurrentMana;
    public string tower9PassiveSkillTitle;
    public float tower9CritChance, tower9CritDamage, tower9Range;

    public int tower10Tier, tower10Level, tower10Bonus, tower10Kills;
    public double tower10BaseDmg, tower10BaseCost;
    public int tower10CurrentMana;
    public string tower10PassiveSkillTitle;
    public float tower10CritChance, tower10CritDamage, tower10Range;

    public int tower11Tier, tower11Level, tower11Bonus, tower11Kills;
    public double tower11BaseDmg, tower11BaseCost;
    public int tower11CurrentMana;
    public string tower11PassiveSkillTitle;
    public float tower11CritChance, tower11CritDamage, tower11Range;

    public int tower12Tier, tower12Level, tower12Bonus, tower12Kills;
    public double tower12BaseDmg, tower12BaseCost;
    public int tower12CurrentMana;
    public string tower12PassiveSkillTitle;
    public float tower12CritChance, tower12CritDamage, tower12Range;

    public int tower13Tier, tower13Level, tower13Bonus, tower13Kills;
    public double tower13BaseDmg, tower13BaseCost;
    public int tower13CurrentMana;
    public string tower13PassiveSkillTitle;
    public float tower13CritChance, tower13CritDamage, tower13Range;

    public int tower14Tier, tower14Level, tower14Bonus, tower14Kills;
    public double tower14BaseDmg, tower14BaseCost;
    public int tower14CurrentMana;
    public string tower14PassiveSkillTitle;
    public float tower14CritChance, tower14CritDamage, tower14Range;

    public int tower15Tier, tower15Level, tower15Bonus, tower15Kills;
    public double tower15BaseDmg, tower15BaseCost;
    public int tower15CurrentMana;
    public string tower15PassiveSkillTitle;
    public float tower15CritChance, tower15CritDamage, tower15Range;

    public int tower16Tier, tower16Level, tower16Bonus, tower16Kills;
    public double tower16BaseDmg, tower16BaseCost;
    public int tower16CurrentMana;
    public string tower16PassiveSkillTitle;
    public float tower16CritChance, tower16CritDamage, tower16Range;

    public int tower17Tier, tower17Level, tower17Bonus, tower17Kills;
    public double tower17BaseDmg, tower17BaseCost;
    public int tower17CurrentMana;
    public string tower17PassiveSkillTitle;
    public float tower17CritChance, tower17CritDamage, tower17Range;

    public int tower18Tier, tower18Level, tower18Bonus, tower18Kills;
    public double tower18BaseDmg, tower18BaseCost;
    public int tower18CurrentMana;
    public string tower18PassiveSkillTitle;
    public float tower18CritChance, tower18CritDamage, tower18Range;

    public int tower19Tier, tower19Level, tower19Bonus, tower19Kills;
    public double tower19BaseDmg, tower19BaseCost;
    public int tower19CurrentMana;
    public string tower19PassiveSkillTitle;
    public float tower19CritChance, tower19CritDamage, tower19Range;

    public int tower20Tier, tower20Level, tower20Bonus, tower20Kills;
    public double tower20BaseDmg, tower20BaseCost;
    public int tower20CurrentMana;
    public string tower20PassiveSkillTitle;
    public float tower20CritChance, tower20CritDamage, tower20Range;

    /// <summary>
    /// A separate per-tower damage value kept apart from towerNBaseDmg. Each of the 20 towers has
    /// one, declared five per line.
    /// </summary>
    public double tower1InitialDmg, tower2InitialDmg, tower3InitialDmg, tower4InitialDmg, tower5InitialDmg;
    public double tower6InitialDmg, tower7InitialDmg, tower8InitialDmg, tower9InitialDmg, tower10InitialDmg;
    public double tower11InitialDmg, tower12InitialDmg, tower13InitialDmg, tower14InitialDmg, tower15InitialDmg;
    public double tower16InitialDmg, tower17InitialDmg, tower18InitialDmg, tower19InitialDmg, tower20InitialDmg;

    /// <summary>
    /// Twenty spot slots, each an int that C# starts at 0 until it is assigned.
    /// </summary>
    public int towerAtSpot1, towerAtSpot2, towerAtSpot3, towerAtSpot4, towerAtSpot5;
    public int towerAtSpot6, towerAtSpot7, towerAtSpot8, towerAtSpot9, towerAtSpot10;

    public int towerAtSpot11, towerAtSpot12, towerAtSpot13, towerAtSpot14, towerAtSpot15;
    public int towerAtSpot16, towerAtSpot17, towerAtSpot18, towerAtSpot19, towerAtSpot20;

    #region tower equips
    /// <summary>
    /// Each tower has an equipment name and rarity as strings (null until set) and a tier and level
    /// as ints, repeated for all 20 towers.
    /// </summary>
    public string tower1EquipName, tower1EquipRarity;
    public int tower1EquipTier, tower1EquipLevel;
    public string tower2EquipName, tower2EquipRarity;
    public int tower2EquipTier, tower2EquipLevel;
    public string tower3EquipName, tower3EquipRarity;
    public int tower3EquipTier, tower3EquipLevel;
    public string tower4EquipName, tower4EquipRarity;
    public int tower4EquipTier, tower4EquipLevel;
    public string tower5EquipName, tower5EquipRarity;
    public int tower5EquipTier, tower5EquipLevel;
    public string tower6EquipName, tower6EquipRarity;
    public int tower6EquipTier, tower6EquipLevel;
    public string tower7EquipName, tower7EquipRarity;
    public int tower7EquipTier, tower7EquipLevel;
    public string tower8EquipName, tower8EquipRarity;
    public int tower8EquipTier, tower8EquipLevel;
    public string tower9EquipName, tower9EquipRarity;
    public int tower9EquipTier, tower9EquipLevel;
    public string tower10EquipName, tower10EquipRarity;
    public int tower10EquipTier, tower10EquipLevel;
    public string tower11EquipName, tower11EquipRarity;
    public int tower11EquipTier, tower11EquipLevel;
    public string tower12EquipName, tower12EquipRarity;
    public int tower12EquipTier, tower12EquipLevel;
    public string tower13EquipName, tower13EquipRarity;
    public int tower13EquipTier, tower13EquipLevel;
    public string tower14EquipName, tower14EquipRarity;
    public int tower14EquipTier, tower14EquipLevel;
    public string tower15EquipName, tower15EquipRarity;
    public int tower15EquipTier, tower15EquipLevel;
    public string tower16EquipName, tower16EquipRarity;
    public int tower16EquipTier, tower16EquipLevel;
    public string tower17EquipName, tower17EquipRarity;
    public int tower17EquipTier, tower17EquipLevel;
    public string tower18EquipName, tower18EquipRarity;
    public int tower18EquipTier, tower18EquipLevel;
    public string tower19EquipName, tower19EquipRarity;
    public int tower19EquipTier, tower19EquipLevel;
    public string tower20EquipName, tower20EquipRarity;
    public int tower20EquipTier, tower20EquipLevel;

    /// <summary>
    /// A per-tower int held apart from towerNEquipTier, so the two can differ.
    /// </summary>
    public int tower1AtEquipTier, tower2AtEquipTier, tower3AtEquipTier, tower4AtEquipTier, tower5AtEquipTier;
    public int tower6AtEquipTier, tower7AtEquipTier, tower8AtEquipTier, tower9AtEquipTier, tower10AtEquipTier;
    public int tower11AtEquipTier, tower12AtEquipTier, tower13AtEquipTier, tower14AtEquipTier, tower15AtEquipTier;
    public int tower16AtEquipTier, tower17AtEquipTier, tower18AtEquipTier, tower19AtEquipTier, tower20AtEquipTier;
    #endregion

    #region passive skills
    /// <summary>
    /// The passive values use mixed types: gold bonus, damage and milestone bonuses are floats,
    /// while mana and master bonuses are ints. Arithmetic that combines them is promoted to float.
    /// </summary>
    public float passiveGoldBonus;
    public float passiveAllTowerDmg;
    public float passiveTower1Dmg, passiveTower2Dmg, passiveTower3Dmg, passiveTower4Dmg, passiveTower5Dmg;
    public float passiveTower6Dmg, passiveTower7Dmg, passiveTower8Dmg, passiveTower9Dmg, passiveTower10Dmg;
    public float passiveTower11Dmg, passiveTower12Dmg, passiveTower13Dmg, passiveTower14Dmg, passiveTower15Dmg;
    public float passiveTower16Dmg, passiveTower17Dmg, passiveTower18Dmg, passiveTower19Dmg, passiveTower20Dmg;
    /// <summary>
    /// The all-tower mana value sits beside the twenty per-tower mana ints as a separate field.
    /// </summary>
    public int passiveAllTowerMana;
    public int passiveTower1Mana, passiveTower2Mana, passiveTower3Mana, passiveTower4Mana, passiveTower5Mana;
    public int passiveTower6Mana, passiveTower7Mana, passiveTower8Mana, passiveTower9Mana, passiveTower10Mana;
    public int passiveTower11Mana, passiveTower12Mana, passiveTower13Mana, passiveTower14Mana, passiveTower15Mana;
    public int passiveTower16Mana, passiveTower17Mana, passiveTower18Mana, passiveTower19Mana, passiveTower20Mana;

    public float passiveTower1MilestoneBonus, passiveTower2MilestoneBonus, passiveTower3MilestoneBonus, passiveTower4MilestoneBonus, passiveTower5MilestoneBonus;
    public float passiveTower6MilestoneBonus, passiveTower7MilestoneBonus, passiveTower8MilestoneBonus, passiveTower9MilestoneBonus, passiveTower10MilestoneBonus;
    public float passiveTower11MilestoneBonus, passiveTower12MilestoneBonus, passiveTower13MilestoneBonus, passiveTower14MilestoneBonus, passiveTower15MilestoneBonus;
    public float passiveTower16MilestoneBonus, passiveTower17MilestoneBonus, passiveTower18MilestoneBonus, passiveTower19MilestoneBonus, passiveTower20MilestoneBonus;

    public int passiveTower1MasterBonus, passiveTower2MasterBonus, passiveTower3MasterBonus, passiveTower4MasterBonus, passiveTower5MasterBonus;
    public int passiveTower6MasterBonus, passiveTower7MasterBonus, passiveTower8MasterBonus, passiveTower9MasterBonus, passiveTower10MasterBonus;
    public int passiveTower11MasterBonus, passiveTower12MasterBonus, passiveTower13MasterBonus, passiveTower14MasterBonus, passiveTower15MasterBonus;
    public int passiveTower16MasterBonus, passiveTower17MasterBonus, passiveTower18MasterBonus, passiveTower19MasterBonus, passiveTower20MasterBonus;

    /// <summary>
    /// Passive levels are stored per tower, apart from towerNPassiveSkillTitle.
    /// </summary>
    public int tower1PassiveLevel, tower2PassiveLevel, tower3PassiveLevel, tower4PassiveLevel, tower5PassiveLevel;
    public int tower6PassiveLevel, tower7PassiveLevel, tower8PassiveLevel, tower9PassiveLevel, tower10PassiveLevel;
    public int tower11PassiveLevel, tower12PassiveLevel, tower13PassiveLevel, tower14PassiveLevel, tower15PassiveLevel;
    public int tower16PassiveLevel, tower17PassiveLevel, tower18PassiveLevel, tower19PassiveLevel, tower20PassiveLevel;

    #endregion

    #region auras
    /// <summary>
    /// Nine numbered aura levels plus auraOnLevel, all ints.
    /// </summary>
    public int auraOnLevel, aura1Level, aura2Level, aura3Level, aura4Level, aura5Level, aura6Level, aura7Level, aura8Level,aura9Level;
    #endregion

    #region blueprints
        /// <summary>
        /// bpOnLevel is held apart from the 21 named blueprint levels declared below it.
        /// </summary>
        public int bpOnLevel;
        public int bpHeavyAssaultLevel, bpAssassinBladeLevel, bpEvilEyesLevel, bpLockedOnLevel, bpMysticStaffLevel, bpShamansSpiritLevel, bpEnchantmentsLevel, bpMagicStoneLevel;
        public int bpInvigorateLevel, bpRetentionLevel, bpPillageLevel, bpRagsToRichesLevel;
        public int bpFavoredLevel, bpFortuitousLevel, bpOpulenceLevel, bpNegotiatorLevel;
        public int bpDeceptionLevel, bpFearTacticsLevel, bpTreasureHunterLevel, bpBusinessmanLevel, bpPreservationLevel;
    #endregion

    #region others
    /// <summary>
    /// Ints rather than bools, so any value can be stored in them.
    /// </summary>
    public int iapSkipAds, iapDmgBoost, iapCoinsBoost, iapGemsBoost, iapOrbsBoost;
    /// <summary>
    /// Settings switches are stored as ints in the same way as the purchase fields above.
    /// </summary>
    public int bgMusicOn, soundEffectsOn, weatherEffectsOn, speedBoostOn;
    #endregion

    #region achievements
    /// <summary>
    /// Most achievement counters are paired with a matching ...Level field. achDailyMissionsLevel
    /// and achSkillPointsLevel appear without a counter in this group.
    /// </summary>
    public int achTimePlayed, achTimePlayedLevel, achHighestWave, achHighestWaveLevel;
    public int achPrestiges, achPrestigesLevel, achSkillsUsed, achSkillsUsedLevel, achTowerLevels, achTowerLevelsLevel;
    public int achEquipFound, achEquipFoundLevel, achAuraLevels, achAuraLevelsLevel, achBlueprints, achBlueprintsLevel;
    public int achEnemiesKilled, achEnemiesKilledLevel, achBossesKilled, achBossesKilledLevel, achCritHits, achCritHitsLevel;
    public int achChestsFound, achChestsFoundLevel, achDailyMissionsLevel, achSkillPointsLevel, achSkillTrees, achSkillTreesLevel;
    #endregion

    /// <summary>
    /// Three unrelated ints declared on one line.
    /// </summary>
    public int firstPlay, mapToUse, prestigeAuraLevel;

    /// <summary>
    /// A string, so it is null until assigned.
    /// </summary>
    public string usedCodeDate;

    #region statistics
    /// <summary>
    /// Running totals are ints and wrap past 2,147,483,647. Only totalGoldEarned, below, is a
    /// double.
    /// </summary>
    public int totalWaves, totalGemsEarned, totalOrbsEarned, totalRubiesEarned, totalMissionsDone;
    public int tower1TotalKills, tower2TotalKills, tower3TotalKills, tower4TotalKills, tower5TotalKills;
    public int tower6TotalKills, tower7TotalKills, tower8TotalKills, tower9TotalKills, tower10TotalKills;
    public int tower11TotalKills, tower12TotalKills, tower13TotalKills, tower14TotalKills, tower15TotalKills;
    public int tower16TotalKills, tower17TotalKills, tower18TotalKills, tower19TotalKills, tower20TotalKills;
    /// <summary>
    /// A double, matching goldAmt's type, so gold totals can exceed the int limit.
    /// </summary>
    public double totalGoldEarned;
    #endregion

    #region missions
    /// <summary>
    /// Six mission slots follow, each a title string plus four ints (two values, a reward and a
    /// completed marker), repeated with the slot number in the names.
    /// </summary>
    public string missionOnDate;
    public string mission1Title;
    public int mission1Value1, mission1Value2, mission1Reward, mission1Completed;
    public string mission2Title;
    public int mission2Value1, mission2Value2, mission2Reward, mission2Completed;
    public string mission3Title;
    public int mission3Value1, mission3Value2, mission3Reward, mission3Completed;
    public string mission4Title;
    public int mission4Value1, mission4Value2, mission4Reward, mission4Completed;
    public string mission5Title;
    public int mission5Value1, mission5Value2, mission5Reward, mission5Completed;
    public string mission6Title;
    public int mission6Value1, mission6Value2, mission6Reward, mission6Completed;
    #endregion

    public int startingWave;

    /// <summary>
    /// Twenty-four skill-tree ints: two each for eight named trees and eight support entries.
    /// </summary>
    public int treeNormal1, treeNormal2, treeFrost1, treeFrost2, treeSpeed1, treeSpeed2;
    public int treeSplash1, treeSplash2, treePoison1, treePoison2, treeMulti1, treeMulti2;
    public int treeSniper1, treeSniper2, treeChaos1, treeChaos2;
    public int treeSupport1, treeSupport2, treeSupport3, treeSupport4;
    public int treeSupport5, treeSupport6, treeSupport7, treeSupport8;

    /// <summary>
    /// A string, null until assigned.
    /// </summary>
    public string hasV2;

    /// <summary>
    /// Unity calls this once when the component loads, before Start. Instance is set first so that
    /// anything reached from loadOldData through GameManager.Instance already finds this object.
    /// </summary>
    void Awake()
    {
        Instance = this;
        Debug.Log("init game manager");

        // Caps rendering at 30 frames per second on platforms that honour targetFrameRate. When
        // vSync is active the cap is ignored.
        Application.targetFrameRate = 30;
        // Keeps the display from dimming or locking while the game is running.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Called last, so the frame cap and sleep setting are already in effect even if loading
        // throws.
        loadOldData();
    }

    /// <summary>
    /// Unity calls this when the application exits normally. On mobile platforms a backgrounded app
    /// can be killed without it, which is one reason the pause path also saves.
    /// </summary>
    void OnApplicationQuit()
    {
        // Assigned before saveOldData runs, so the save carries the quit moment.
        timeAwayTime = Convert.ToString(DateTime.Now);
        saveOldData();
    }

    /// <summary>
    /// Unity passes true when the app goes to the background and false when it returns. It also
    /// sends false once as the object starts, after Awake, so the resume branch can run right after
    /// Awake's own load.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        // Only the paused branch saves. Resuming never writes.
        if (paused)
        {
            // saveOldData stamps Time Away Time with the current moment itself, so a pause save
            // stores the pause moment even if the game is then killed in the background.
            saveOldData();
        }
        else
        {
            // The resume path reads back state through loadOldData, mirroring the save made when
            // the app was paused.
            loadOldData();
        }
    }

}
