/*
 * Works out the damage of one tower, picked by a number from 1 to 20, as a whole number. It reads
 * upgrade levels and bonuses from the GameManager and EquipmentManager singletons and changes none
 * of them. Each bonus source becomes a factor that starts at 1 and adds up its own levels. The
 * switch fills in the values that depend on the tower, and the code after it adds the bonuses that
 * every tower shares. It then multiplies all the factors into the base damage and rounds the
 * result, calling getTowerTier only when the eighth support tree level is above zero.
 */
using UnityEngine;
using System;

public partial class TowerManager : MonoBehaviour {

    /// <summary>
    /// Returns 0 for any towerNum outside 1 to 20. The default case leaves dmg at 0, and every
    /// later step only multiplies it. Reading a tower's equipment goes through
    /// EquipmentManager.Instance.towerNEquip, so that field must be set before the call.
    /// </summary>
    public double getTowerDmg(int towerNum) {
        // Starts at 0 rather than 1 so that an unmatched tower number gives zero damage.
        double dmg = 0;
        // This is the kill bonus level, scaled into killBonus after the switch.
        int killBonusLvl = 0;
        // Each factor starts at 1.0, so a level of zero leaves damage unchanged.
        float killBonus = 1.0f;
        // Holds one plus the tower's own passive value. The all-tower passive is added to this
        // same factor later, so the two add to each other instead of multiplying.
        float passiveDmg = 1.0f;
        // One plus the equipped item's baseDmg. For example, a baseDmg of 0.2 gives a factor of
        // 1.2.
        float equipDmg = 1.0f;
        // Does not depend on the tower. It is built from the nine aura levels after the switch.
        float auraBonus = 1.0f;
        // Also the same for every tower. It is summed from the blueprint levels after the switch.
        float blueprintBonus = 1f;
        // Gets tree branch levels in the switch and support levels after it, so both groups add
        // into one factor.
        float treeBonus = 1f;
        // Assigned, not added: the stored milestone value is used as the factor as it stands. It
        // stays 1 only when no case matches.
        float milestoneBonus = 1f;
        // An int, assigned straight from the tower's master value. It multiplies the result after
        // the float product has been widened to double.
        int masterBonus = 1;
        //get base dmg
        switch (towerNum) {
            // Towers 1 to 8 each read one pair of tree branches, at 0.25 per level. For example,
            // treeNormal1 at 2 and treeNormal2 at 1 give a treeBonus of 1 + 0.5 + 0.25 = 1.75
            // before the support levels are added.
            case 1:
                dmg = GameManager.Instance.tower1BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower1Dmg;
                killBonusLvl = GameManager.Instance.tower1Bonus;
                equipDmg += EquipmentManager.Instance.tower1Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower1MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower1MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeNormal1);
                treeBonus += (0.25f * GameManager.Instance.treeNormal2);
                break;
            case 2:
                dmg = GameManager.Instance.tower2BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower2Dmg;
                killBonusLvl = GameManager.Instance.tower2Bonus;
                equipDmg += EquipmentManager.Instance.tower2Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower2MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower2MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeFrost1);
                treeBonus += (0.25f * GameManager.Instance.treeFrost2);
                break;
            case 3:
                dmg = GameManager.Instance.tower3BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower3Dmg;
                killBonusLvl = GameManager.Instance.tower3Bonus;
                equipDmg += EquipmentManager.Instance.tower3Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower3MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower3MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeSpeed1);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed2);
                break;
            case 4:
                dmg = GameManager.Instance.tower4BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower4Dmg;
                killBonusLvl = GameManager.Instance.tower4Bonus;
                equipDmg += EquipmentManager.Instance.tower4Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower4MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower4MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeSplash1);
                treeBonus += (0.25f * GameManager.Instance.treeSplash2);
                break;
            case 5:
                dmg = GameManager.Instance.tower5BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower5Dmg;
                killBonusLvl = GameManager.Instance.tower5Bonus;
                equipDmg += EquipmentManager.Instance.tower5Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower5MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower5MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treePoison1);
                treeBonus += (0.25f * GameManager.Instance.treePoison2);
                break;
            case 6:
                dmg = GameManager.Instance.tower6BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower6Dmg;
                killBonusLvl = GameManager.Instance.tower6Bonus;
                equipDmg += EquipmentManager.Instance.tower6Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower6MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower6MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeMulti1);
                treeBonus += (0.25f * GameManager.Instance.treeMulti2);
                break;
            case 7:
                dmg = GameManager.Instance.tower7BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower7Dmg;
                killBonusLvl = GameManager.Instance.tower7Bonus;
                equipDmg += EquipmentManager.Instance.tower7Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower7MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower7MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeSniper1);
                treeBonus += (0.25f * GameManager.Instance.treeSniper2);
                // treeSniper1 is read twice here, so each of its levels adds 0.25 + 1.5 = 1.75.
                // For example, level 2 adds 3.5 while treeSniper2 at level 2 adds only 0.5.
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);
                break;
            case 8:
                dmg = GameManager.Instance.tower8BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower8Dmg;
                killBonusLvl = GameManager.Instance.tower8Bonus;
                equipDmg += EquipmentManager.Instance.tower8Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower8MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower8MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeChaos1);
                treeBonus += (0.25f * GameManager.Instance.treeChaos2);
                break;
            // From tower 9 onward, each case reads two to four branch pairs at 0.25 per level.
            // Tower 9 reads the same branches as towers 1 and 2, normal and frost.
            case 9:
                dmg = GameManager.Instance.tower9BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower9Dmg;
                killBonusLvl = GameManager.Instance.tower9Bonus;
                equipDmg += EquipmentManager.Instance.tower9Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower9MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower9MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeNormal1);
                treeBonus += (0.25f * GameManager.Instance.treeNormal2);
                treeBonus += (0.25f * GameManager.Instance.treeFrost1);
                treeBonus += (0.25f * GameManager.Instance.treeFrost2);
                break;
            // Reads the speed and splash pairs, the same branches as towers 3 and 4.
            case 10:
                dmg = GameManager.Instance.tower10BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower10Dmg;
                killBonusLvl = GameManager.Instance.tower10Bonus;
                equipDmg += EquipmentManager.Instance.tower10Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower10MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower10MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeSpeed1);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed2);
                treeBonus += (0.25f * GameManager.Instance.treeSplash1);
                treeBonus += (0.25f * GameManager.Instance.treeSplash2);
                break;
            // Reads the poison and chaos pairs, the same branches as towers 5 and 8.
            case 11:
                dmg = GameManager.Instance.tower11BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower11Dmg;
                killBonusLvl = GameManager.Instance.tower11Bonus;
                equipDmg += EquipmentManager.Instance.tower11Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower11MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower11MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treePoison1);
                treeBonus += (0.25f * GameManager.Instance.treePoison2);
                treeBonus += (0.25f * GameManager.Instance.treeChaos1);
                treeBonus += (0.25f * GameManager.Instance.treeChaos2);
                break;
            case 12:
                dmg = GameManager.Instance.tower12BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower12Dmg;
                killBonusLvl = GameManager.Instance.tower12Bonus;
                equipDmg += EquipmentManager.Instance.tower12Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower12MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower12MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeMulti1);
                treeBonus += (0.25f * GameManager.Instance.treeMulti2);
                treeBonus += (0.25f * GameManager.Instance.treeSniper1);
                treeBonus += (0.25f * GameManager.Instance.treeSniper2);
                // Carries the same extra 1.5 per treeSniper1 level as tower 7. Towers 7, 12, 15,
                // 18 and 19 are the cases that do this.
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);                
                break;
            case 13:
                dmg = GameManager.Instance.tower13BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower13Dmg;
                killBonusLvl = GameManager.Instance.tower13Bonus;
                equipDmg += EquipmentManager.Instance.tower13Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower13MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower13MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeNormal1);
                treeBonus += (0.25f * GameManager.Instance.treeNormal2);
                treeBonus += (0.25f * GameManager.Instance.treePoison1);
                treeBonus += (0.25f * GameManager.Instance.treePoison2);
                treeBonus += (0.25f * GameManager.Instance.treeMulti1);
                treeBonus += (0.25f * GameManager.Instance.treeMulti2);
                break;
            // Each of towers 13, 14 and 16 sums three branch pairs, so six levels add into
            // treeBonus at 0.25 each.
            case 14:
                dmg = GameManager.Instance.tower14BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower14Dmg;
                killBonusLvl = GameManager.Instance.tower14Bonus;
                equipDmg += EquipmentManager.Instance.tower14Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower14MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower14MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeFrost1);
                treeBonus += (0.25f * GameManager.Instance.treeFrost2);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed1);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed2);
                treeBonus += (0.25f * GameManager.Instance.treeChaos1);
                treeBonus += (0.25f * GameManager.Instance.treeChaos2);
                break;
            case 15:
                dmg = GameManager.Instance.tower15BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower15Dmg;
                killBonusLvl = GameManager.Instance.tower15Bonus;
                equipDmg += EquipmentManager.Instance.tower15Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower15MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower15MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeSplash1);
                treeBonus += (0.25f * GameManager.Instance.treeSplash2);
                treeBonus += (0.25f * GameManager.Instance.treePoison1);
                treeBonus += (0.25f * GameManager.Instance.treePoison2);
                treeBonus += (0.25f * GameManager.Instance.treeSniper1);
                treeBonus += (0.25f * GameManager.Instance.treeSniper2);
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);
                break;
            case 16:
                dmg = GameManager.Instance.tower16BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower16Dmg;
                killBonusLvl = GameManager.Instance.tower16Bonus;
                equipDmg += EquipmentManager.Instance.tower16Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower16MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower16MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeNormal1);
                treeBonus += (0.25f * GameManager.Instance.treeNormal2);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed1);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed2);
                treeBonus += (0.25f * GameManager.Instance.treeMulti1);
                treeBonus += (0.25f * GameManager.Instance.treeMulti2);
                break;
            // Tower 17 reads four pairs: normal, frost, speed and multi. With every one of those
            // eight levels at 1, treeBonus reaches 3.0 before support.
            case 17:
                dmg = GameManager.Instance.tower17BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower17Dmg;
                killBonusLvl = GameManager.Instance.tower17Bonus;
                equipDmg += EquipmentManager.Instance.tower17Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower17MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower17MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeNormal1);
                treeBonus += (0.25f * GameManager.Instance.treeNormal2);
                treeBonus += (0.25f * GameManager.Instance.treeFrost1);
                treeBonus += (0.25f * GameManager.Instance.treeFrost2);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed1);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed2);
                treeBonus += (0.25f * GameManager.Instance.treeMulti1);
                treeBonus += (0.25f * GameManager.Instance.treeMulti2);
                break;
            // Reads four pairs including sniper, plus the extra sniper term. With all eight levels
            // at 1, treeBonus is 1 + 2.0 + 1.5 = 4.5 before support.
            case 18:
                dmg = GameManager.Instance.tower18BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower18Dmg;
                killBonusLvl = GameManager.Instance.tower18Bonus;
                equipDmg += EquipmentManager.Instance.tower18Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower18MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower18MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeSpeed1);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed2);
                treeBonus += (0.25f * GameManager.Instance.treePoison1);
                treeBonus += (0.25f * GameManager.Instance.treePoison2);
                treeBonus += (0.25f * GameManager.Instance.treeMulti1);
                treeBonus += (0.25f * GameManager.Instance.treeMulti2);
                treeBonus += (0.25f * GameManager.Instance.treeSniper1);
                treeBonus += (0.25f * GameManager.Instance.treeSniper2);
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);
                break;
            // Reads frost, splash, sniper and chaos along with the extra sniper term. With all
            // eight levels at 1, treeBonus is 1 + 2.0 + 1.5 = 4.5 before support.
            case 19:
                dmg = GameManager.Instance.tower19BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower19Dmg;
                killBonusLvl = GameManager.Instance.tower19Bonus;
                equipDmg += EquipmentManager.Instance.tower19Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower19MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower19MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeFrost1);
                treeBonus += (0.25f * GameManager.Instance.treeFrost2);
                treeBonus += (0.25f * GameManager.Instance.treeSplash1);
                treeBonus += (0.25f * GameManager.Instance.treeSplash2);
                treeBonus += (0.25f * GameManager.Instance.treeSniper1);
                treeBonus += (0.25f * GameManager.Instance.treeSniper2);
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);
                treeBonus += (0.25f * GameManager.Instance.treeChaos1);
                treeBonus += (0.25f * GameManager.Instance.treeChaos2);
                break;
            // Reads normal, speed, poison and chaos. There is no sniper branch here, so no extra
            // 1.5 term.
            case 20:
                dmg = GameManager.Instance.tower20BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower20Dmg;
                killBonusLvl = GameManager.Instance.tower20Bonus;
                equipDmg += EquipmentManager.Instance.tower20Equip.baseDmg; 
                milestoneBonus = GameManager.Instance.passiveTower20MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower20MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeNormal1);
                treeBonus += (0.25f * GameManager.Instance.treeNormal2);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed1);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed2);
                treeBonus += (0.25f * GameManager.Instance.treePoison1);
                treeBonus += (0.25f * GameManager.Instance.treePoison2);
                treeBonus += (0.25f * GameManager.Instance.treeChaos1);
                treeBonus += (0.25f * GameManager.Instance.treeChaos2);
                break;
            // Leaves every value at its start, so dmg stays 0 and the method returns 0.
            default:
                break;
        }


        // Each kill bonus level adds 3%. For example, level 10 gives a factor of 1.3.
        killBonus += (0.03f * killBonusLvl);



        // These aura levels are shared by all towers. aura1Level is read twice and adds 0.1 + 0.01
        // = 0.11 per level, while each other aura adds 0.01. For example, aura1 at 3 and aura5 at
        // 2 give 1 + 0.33 + 0.02 = 1.35.
        auraBonus += (0.1f * GameManager.Instance.aura1Level); //aura 1 is double bonus                
        auraBonus += (0.01f * GameManager.Instance.aura1Level);
        auraBonus += (0.01f * GameManager.Instance.aura2Level);
        auraBonus += (0.01f * GameManager.Instance.aura3Level);
        auraBonus += (0.01f * GameManager.Instance.aura4Level);
        auraBonus += (0.01f * GameManager.Instance.aura5Level);
        auraBonus += (0.01f * GameManager.Instance.aura6Level);
        auraBonus += (0.01f * GameManager.Instance.aura7Level);
        auraBonus += (0.01f * GameManager.Instance.aura8Level);
        auraBonus += (0.01f * GameManager.Instance.aura9Level);

        // Adds to the tower's passive instead of multiplying. For example, a tower passive of 0.5
        // and an all-tower passive of 0.2 give 1.7, not 1.5 × 1.2 = 1.8.
        passiveDmg += GameManager.Instance.passiveAllTowerDmg;

        //blueprint bonuses
        blueprintBonus += (0.25f * GameManager.Instance.bpHeavyAssaultLevel);
        // bpHeavyAssaultLevel is also read on the line above, so it adds 0.25 + 0.05 = 0.3 per
        // level. The other blueprints add 0.05, 0.07 or 0.1 per level. All of them sum into one
        // factor; for example, heavy assault 2 and invigorate 1 give 1 + 0.6 + 0.1 = 1.7.
        blueprintBonus += (0.05f * GameManager.Instance.bpHeavyAssaultLevel);
        blueprintBonus += (0.05f * GameManager.Instance.bpAssassinBladeLevel);
        blueprintBonus += (0.07f * GameManager.Instance.bpEvilEyesLevel);
        blueprintBonus += (0.07f * GameManager.Instance.bpLockedOnLevel);
        blueprintBonus += (0.07f * GameManager.Instance.bpMysticStaffLevel);
        blueprintBonus += (0.07f * GameManager.Instance.bpShamansSpiritLevel);
        blueprintBonus += (0.07f * GameManager.Instance.bpEnchantmentsLevel);
        blueprintBonus += (0.05f * GameManager.Instance.bpMagicStoneLevel);
        blueprintBonus += (0.1f * GameManager.Instance.bpInvigorateLevel);
        blueprintBonus += (0.1f * GameManager.Instance.bpRetentionLevel);
        blueprintBonus += (0.05f * GameManager.Instance.bpPillageLevel);
        blueprintBonus += (0.05f * GameManager.Instance.bpRagsToRichesLevel);
        blueprintBonus += (0.07f * GameManager.Instance.bpFavoredLevel);
        blueprintBonus += (0.05f * GameManager.Instance.bpFortuitousLevel);
        blueprintBonus += (0.07f * GameManager.Instance.bpOpulenceLevel);
        blueprintBonus += (0.07f * GameManager.Instance.bpNegotiatorLevel);
        blueprintBonus += (0.07f * GameManager.Instance.bpDeceptionLevel);
        blueprintBonus += (0.1f * GameManager.Instance.bpFearTacticsLevel);
        blueprintBonus += (0.05f * GameManager.Instance.bpTreasureHunterLevel);
        blueprintBonus += (0.05f * GameManager.Instance.bpBusinessmanLevel);
        // The blueprint sum is final here and does not depend on towerNum. Two towers can only
        // differ through the per-tower values set in the switch.
        blueprintBonus += (0.07f * GameManager.Instance.bpPreservationLevel);

        //support
        treeBonus += 0.5f * GameManager.Instance.treeSupport1;
        // treeSupport1 is also read on the line above, so it adds 0.5 + 0.1 = 0.6 per level.
        // Support levels 2 to 8 add 0.1 each. These go into the same treeBonus as the tower's
        // branch levels.
        treeBonus += 0.1f * GameManager.Instance.treeSupport1;
        treeBonus += 0.1f * GameManager.Instance.treeSupport2;
        treeBonus += 0.1f * GameManager.Instance.treeSupport3;
        treeBonus += 0.1f * GameManager.Instance.treeSupport4;
        treeBonus += 0.1f * GameManager.Instance.treeSupport5;
        treeBonus += 0.1f * GameManager.Instance.treeSupport6;
        treeBonus += 0.1f * GameManager.Instance.treeSupport7;
        // treeSupport8 also adds the tier-scaled amount in the block below, on top of this flat
        // 0.1 per level.
        treeBonus += 0.1f * GameManager.Instance.treeSupport8;

        // Calls getTowerTier only when this support level is above zero. At zero the whole term
        // would be 0 anyway.
        if (GameManager.Instance.treeSupport8 > 0) {
            // A tier of 0 from getTowerTier is replaced by the player's currentTier, so the amount
            // always uses a nonzero tier unless currentTier is itself 0.
            int tier = getTowerTier(towerNum);
            if (tier == 0) {
                tier = GameManager.Instance.currentTier;
            }
            // A lower tier gives a larger amount. Tier 21 adds nothing, and any higher tier makes
            // the amount negative.
            float amount = 21 - tier;
            // Worked case: tier 5 gives 21 - 5 = 16, then 1.6, and with treeSupport8 at 2 this
            // adds 3.2 to treeBonus.
            amount = 0.1f * amount;
            amount = amount * GameManager.Instance.treeSupport8;

            // Added to treeBonus, not multiplied, so it grows the same factor as the branch and
            // support levels.
            treeBonus += amount;

        }



        // All groups multiply, so they compound. For example, kill bonus 1.3, passive 1.5 and
        // tree 2.0 give 3.9 times base, not 1 + 0.3 + 0.5 + 1.0. The float product is widened to
        // double only when it is multiplied by dmg. A masterBonus of 0, a milestoneBonus of 0 or an
        // iapDmgBoost of 0 makes the damage 0.
        dmg = dmg * (killBonus * passiveDmg * equipDmg * auraBonus * blueprintBonus * treeBonus * milestoneBonus) * masterBonus * GameManager.Instance.iapDmgBoost;
        // Math.Round with 0 digits rounds halves to the nearest even number by default. For
        // example, 2.5 becomes 2 and 3.5 becomes 4.
        dmg = Math.Round(dmg,0);

        // The value is a whole number held as a double, so very large damage stays representable,
        // but above 2^53 not every integer can be told apart.
        return dmg;
    }

}
