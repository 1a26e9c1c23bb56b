/*
 * Computes numeric tower statistics for towers numbered 1 to 20: damage gained by levelling,
 * damage per second, critical damage, critical chance and purchase cost. Each method first
 * switches on the tower number to read that tower's own values from the GameManager and
 * EquipmentManager singletons. It then folds in account-wide bonuses from aura, blueprint and tree
 * levels and from the Minotaur skills. Nothing is stored, so every call recomputes from whatever
 * those singletons hold at that moment. getTowerCritDmg calls getTowerCritChance, which turns
 * chance above 100 into extra damage, and the DPS methods divide by getTowerSpeed. A tower number
 * outside 1 to 20 matches no case and keeps only the starting defaults plus the global bonuses.
 */
using UnityEngine;

public partial class TowerManager : MonoBehaviour
{
    /// <summary>
    /// Returns how much a tower's damage would differ after lvlMult levels from the value
    /// getTowerDmg reports now. It does this by compounding the base damage level by level,
    /// multiplying in every bonus factor, rounding, and subtracting getTowerDmg(towerNum). The
    /// caller can therefore show the gain for buying one or several levels at once.
    /// </summary>
    public double getTowerDmgChange(int towerNum, int lvlMult)
    {
        // Base values start at zero, so a tower number with no case yields a projected damage of 0
        // and the method returns the negative of getTowerDmg.
        double initialDmg = 0.0;
        double baseDmg = 0.0;
        int killBonusLvl = 0;
        // Every multiplier starts at 1 so that additive bonuses stack as 1 plus their sum; a
        // factor left at its start value leaves the product unchanged.
        float killBonus = 1.0f;
        float passiveDmg = 1.0f;
        float equipDmg = 1.0f;
        float auraBonus = 1.0f;
        float treeBonus = 1.0f;
        float blueprintBonus = 1.0f;
        float milestoneBonus = 1.0f;
        // masterBonus is an int, so any fractional stored value would be truncated on assignment,
        // and its multiplication happens in double after the float product.
        int masterBonus = 1;

        // Each case gathers the per-tower fields for one tower number; the cases differ only in
        // the field names and in which tree branches feed treeBonus.
        switch (towerNum)
        {
            case 1:
                initialDmg = GameManager.Instance.tower1InitialDmg;
                baseDmg = GameManager.Instance.tower1BaseDmg;
                // The passive bonus is added to 1, so a stored 0.5 gives passiveDmg = 1.5 before
                // the all-tower passive is added later.
                passiveDmg += GameManager.Instance.passiveTower1Dmg;
                killBonusLvl = GameManager.Instance.tower1Bonus;
                // Equipment damage is also added to 1. For example, a baseDmg of 0.2 on the
                // equipped item gives equipDmg = 1.2.
                equipDmg += EquipmentManager.Instance.tower1Equip.baseDmg;
                // The milestone bonus is assigned rather than added to 1. A stored value of zero
                // would therefore zero out all damage for this tower, and the same applies to the
                // master bonus.
                milestoneBonus = GameManager.Instance.passiveTower1MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower1MasterBonus;
                // Each level in a tree branch tied to this tower adds 0.25 to treeBonus. Two
                // levels in each of the two branches give 1 + 0.5 + 0.5 = 2.
                treeBonus += (0.25f * GameManager.Instance.treeNormal1);
                treeBonus += (0.25f * GameManager.Instance.treeNormal2);
                break;
            case 2:
                initialDmg = GameManager.Instance.tower2InitialDmg;
                baseDmg = GameManager.Instance.tower2BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower2Dmg;
                killBonusLvl = GameManager.Instance.tower2Bonus;
                equipDmg += EquipmentManager.Instance.tower2Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower2MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower2MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeFrost1);
                treeBonus += (0.25f * GameManager.Instance.treeFrost2);
                break;
            case 3:
                initialDmg = GameManager.Instance.tower3InitialDmg;
                baseDmg = GameManager.Instance.tower3BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower3Dmg;
                killBonusLvl = GameManager.Instance.tower3Bonus;
                equipDmg += EquipmentManager.Instance.tower3Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower3MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower3MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeSpeed1);
                treeBonus += (0.25f * GameManager.Instance.treeSpeed2);
                break;
            case 4:
                initialDmg = GameManager.Instance.tower4InitialDmg;
                baseDmg = GameManager.Instance.tower4BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower4Dmg;
                killBonusLvl = GameManager.Instance.tower4Bonus;
                equipDmg += EquipmentManager.Instance.tower4Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower4MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower4MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeSplash1);
                treeBonus += (0.25f * GameManager.Instance.treeSplash2);
                break;
            case 5:
                initialDmg = GameManager.Instance.tower5InitialDmg;
                baseDmg = GameManager.Instance.tower5BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower5Dmg;
                killBonusLvl = GameManager.Instance.tower5Bonus;
                equipDmg += EquipmentManager.Instance.tower5Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower5MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower5MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treePoison1);
                treeBonus += (0.25f * GameManager.Instance.treePoison2);
                break;
            case 6:
                initialDmg = GameManager.Instance.tower6InitialDmg;
                baseDmg = GameManager.Instance.tower6BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower6Dmg;
                killBonusLvl = GameManager.Instance.tower6Bonus;
                equipDmg += EquipmentManager.Instance.tower6Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower6MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower6MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeMulti1);
                treeBonus += (0.25f * GameManager.Instance.treeMulti2);
                break;
            case 7:
                initialDmg = GameManager.Instance.tower7InitialDmg;
                baseDmg = GameManager.Instance.tower7BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower7Dmg;
                killBonusLvl = GameManager.Instance.tower7Bonus;
                equipDmg += EquipmentManager.Instance.tower7Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower7MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower7MasterBonus;
                // treeSniper1 is read twice here, at 0.25 and 1.5, so each of its levels adds 1.75
                // in total. Two levels of treeSniper1 alone raise treeBonus to 4.5.
                treeBonus += (0.25f * GameManager.Instance.treeSniper1);
                treeBonus += (0.25f * GameManager.Instance.treeSniper2);
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);
                break;
            case 8:
                initialDmg = GameManager.Instance.tower8InitialDmg;
                baseDmg = GameManager.Instance.tower8BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower8Dmg;
                killBonusLvl = GameManager.Instance.tower8Bonus;
                equipDmg += EquipmentManager.Instance.tower8Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower8MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower8MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeChaos1);
                treeBonus += (0.25f * GameManager.Instance.treeChaos2);
                break;
            case 9:
                initialDmg = GameManager.Instance.tower9InitialDmg;
                baseDmg = GameManager.Instance.tower9BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower9Dmg;
                killBonusLvl = GameManager.Instance.tower9Bonus;
                equipDmg += EquipmentManager.Instance.tower9Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower9MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower9MasterBonus;
                // From tower 9 on, towers draw on two or more tree branches, each adding 0.25 per
                // level in the same way.
                treeBonus += (0.25f * GameManager.Instance.treeNormal1);
                treeBonus += (0.25f * GameManager.Instance.treeNormal2);
                treeBonus += (0.25f * GameManager.Instance.treeFrost1);
                treeBonus += (0.25f * GameManager.Instance.treeFrost2);
                break;
            case 10:
                initialDmg = GameManager.Instance.tower10InitialDmg;
                baseDmg = GameManager.Instance.tower10BaseDmg;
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
            case 11:
                initialDmg = GameManager.Instance.tower11InitialDmg;
                baseDmg = GameManager.Instance.tower11BaseDmg;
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
                initialDmg = GameManager.Instance.tower12InitialDmg;
                baseDmg = GameManager.Instance.tower12BaseDmg;
                passiveDmg += GameManager.Instance.passiveTower12Dmg;
                killBonusLvl = GameManager.Instance.tower12Bonus;
                equipDmg += EquipmentManager.Instance.tower12Equip.baseDmg;
                milestoneBonus = GameManager.Instance.passiveTower12MilestoneBonus;
                masterBonus = GameManager.Instance.passiveTower12MasterBonus;
                treeBonus += (0.25f * GameManager.Instance.treeMulti1);
                treeBonus += (0.25f * GameManager.Instance.treeMulti2);
                treeBonus += (0.25f * GameManager.Instance.treeSniper1);
                treeBonus += (0.25f * GameManager.Instance.treeSniper2);
                // treeSniper1 again counts as 1.75 per level in this tower's sum, as in every case
                // that reads it.
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);
                break;
            case 13:
                initialDmg = GameManager.Instance.tower13InitialDmg;
                baseDmg = GameManager.Instance.tower13BaseDmg;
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
            case 14:
                initialDmg = GameManager.Instance.tower14InitialDmg;
                baseDmg = GameManager.Instance.tower14BaseDmg;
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
                initialDmg = GameManager.Instance.tower15InitialDmg;
                baseDmg = GameManager.Instance.tower15BaseDmg;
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
                // Same 1.75 per level from treeSniper1, added alongside the splash and poison
                // branches.
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);
                break;
            case 16:
                initialDmg = GameManager.Instance.tower16InitialDmg;
                baseDmg = GameManager.Instance.tower16BaseDmg;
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
            case 17:
                initialDmg = GameManager.Instance.tower17InitialDmg;
                baseDmg = GameManager.Instance.tower17BaseDmg;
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
            case 18:
                initialDmg = GameManager.Instance.tower18InitialDmg;
                baseDmg = GameManager.Instance.tower18BaseDmg;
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
                // This tower reads four branches plus the extra treeSniper1 term, so with one
                // level in each, treeBonus rises by 0.25 × 8 + 1.5 = 3.5.
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);
                break;
            case 19:
                initialDmg = GameManager.Instance.tower19InitialDmg;
                baseDmg = GameManager.Instance.tower19BaseDmg;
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
                // The extra treeSniper1 term here sits between the sniper and chaos branches; the
                // order of additions has no effect on the sum.
                treeBonus += (1.5f * GameManager.Instance.treeSniper1);
                treeBonus += (0.25f * GameManager.Instance.treeChaos1);
                treeBonus += (0.25f * GameManager.Instance.treeChaos2);
                break;
            case 20:
                initialDmg = GameManager.Instance.tower20InitialDmg;
                baseDmg = GameManager.Instance.tower20BaseDmg;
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
        }
        // Compounding starts from the stored base damage, not from the current damage, so lvlMult
        // is the total number of levels to apply from that base.
        double newDmg = baseDmg;
        int levelsDone = 0;
        // The do-while body always runs once, so a lvlMult of 0 or below projects exactly one
        // level, the same as lvlMult = 1.
        do
        {
            // Each level multiplies by 1.08 and adds the flat initial damage. With baseDmg 100 and
            // initialDmg 10, one level gives 118, and a second gives 118 × 1.08 + 10 = 137.44.
            newDmg = (newDmg * 1.08) + initialDmg;
            // Rounding inside the loop means each level compounds from a whole number, so 137.44
            // becomes 137 before any third level. Math.Round with no mode rounds exact halves to
            // the nearest even value.
            newDmg = System.Math.Round(newDmg, 0);
            levelsDone += 1;
        } while (levelsDone < lvlMult);
        // Kill-bonus levels add 3% each, so 10 levels give killBonus = 1.3. aura1Level is read
        // twice and adds 0.11 per level, while auras 2 to 9 add 0.01 each. The all-tower passive
        // is added to the per-tower passive read in the switch.
        killBonus += (0.03f * killBonusLvl); auraBonus += (0.1f * GameManager.Instance.aura1Level); auraBonus += (0.01f * GameManager.Instance.aura1Level); auraBonus += (0.01f * GameManager.Instance.aura2Level); auraBonus += (0.01f * GameManager.Instance.aura3Level); auraBonus += (0.01f * GameManager.Instance.aura4Level); auraBonus += (0.01f * GameManager.Instance.aura5Level); auraBonus += (0.01f * GameManager.Instance.aura6Level); auraBonus += (0.01f * GameManager.Instance.aura7Level); auraBonus += (0.01f * GameManager.Instance.aura8Level); auraBonus += (0.01f * GameManager.Instance.aura9Level); passiveDmg += GameManager.Instance.passiveAllTowerDmg;
        // Every blueprint level adds its weight to one shared factor. bpHeavyAssaultLevel is read
        // twice and counts 0.30 per level, and the others count 0.05, 0.07 or 0.1. All levels at 0
        // leave blueprintBonus at 1.
        blueprintBonus += (0.25f * GameManager.Instance.bpHeavyAssaultLevel); blueprintBonus += (0.05f * GameManager.Instance.bpHeavyAssaultLevel); blueprintBonus += (0.05f * GameManager.Instance.bpAssassinBladeLevel); blueprintBonus += (0.07f * GameManager.Instance.bpEvilEyesLevel); blueprintBonus += (0.07f * GameManager.Instance.bpLockedOnLevel); blueprintBonus += (0.07f * GameManager.Instance.bpMysticStaffLevel); blueprintBonus += (0.07f * GameManager.Instance.bpShamansSpiritLevel); blueprintBonus += (0.07f * GameManager.Instance.bpEnchantmentsLevel); blueprintBonus += (0.05f * GameManager.Instance.bpMagicStoneLevel); blueprintBonus += (0.1f * GameManager.Instance.bpInvigorateLevel); blueprintBonus += (0.1f * GameManager.Instance.bpRetentionLevel); blueprintBonus += (0.05f * GameManager.Instance.bpPillageLevel); blueprintBonus += (0.05f * GameManager.Instance.bpRagsToRichesLevel); blueprintBonus += (0.07f * GameManager.Instance.bpFavoredLevel); blueprintBonus += (0.05f * GameManager.Instance.bpFortuitousLevel); blueprintBonus += (0.07f * GameManager.Instance.bpOpulenceLevel); blueprintBonus += (0.07f * GameManager.Instance.bpNegotiatorLevel); blueprintBonus += (0.07f * GameManager.Instance.bpDeceptionLevel); blueprintBonus += (0.1f * GameManager.Instance.bpFearTacticsLevel); blueprintBonus += (0.05f * GameManager.Instance.bpTreasureHunterLevel); blueprintBonus += (0.05f * GameManager.Instance.bpBusinessmanLevel); blueprintBonus += (0.07f * GameManager.Instance.bpPreservationLevel);
        // The support branch applies to every tower. treeSupport1 is read twice and counts 0.6 per
        // level, and support levels 2 to 8 add 0.1 each.
        treeBonus += (0.5f * GameManager.Instance.treeSupport1); treeBonus += (0.1f * GameManager.Instance.treeSupport1); treeBonus += (0.1f * GameManager.Instance.treeSupport2); treeBonus += (0.1f * GameManager.Instance.treeSupport3); treeBonus += (0.1f * GameManager.Instance.treeSupport4); treeBonus += (0.1f * GameManager.Instance.treeSupport5); treeBonus += (0.1f * GameManager.Instance.treeSupport6); treeBonus += (0.1f * GameManager.Instance.treeSupport7); treeBonus += (0.1f * GameManager.Instance.treeSupport8);
        // Only a positive treeSupport8 level enables the tier-scaled bonus, which comes on top of
        // the flat 0.1 per level already added.
        if (GameManager.Instance.treeSupport8 > 0)
        {
            int tier = getTowerTier(towerNum);
            // A tier of 0 from getTowerTier is replaced by the current tier, so the bonus uses the
            // game's tier when the tower reports none.
            if (tier == 0) { tier = GameManager.Instance.currentTier; }
            // Lower tiers earn more. Tier 5 with treeSupport8 at 2 gives (21 − 5) × 0.1 × 2 = 3.2
            // added to treeBonus, while tier 21 adds nothing and higher tiers subtract.
            float amount = 21 - tier;
            amount = (amount * 0.1f);
            amount = (amount * GameManager.Instance.treeSupport8);
            treeBonus += amount;
        }
        // The parenthesised factors are all float, so their product is formed in float precision
        // before it widens to double. masterBonus and iapDmgBoost then multiply outside it.
        newDmg = newDmg * (killBonus * passiveDmg * equipDmg * auraBonus * blueprintBonus * treeBonus * milestoneBonus) * masterBonus * GameManager.Instance.iapDmgBoost;
        // Rounding here makes the projection a whole number before the difference is taken.
        newDmg = System.Math.Round(newDmg, 0);
        // Subtracting getTowerDmg turns the projection into a change. The result can be negative
        // if the projection falls below what getTowerDmg reports.
        return newDmg - getTowerDmg(towerNum);
    }

    /// <summary>
    /// Damage per second is current damage divided by getTowerSpeed, which this division treats as
    /// seconds between attacks.
    /// </summary>
    public double getTowerDPS(int towerNum)
    {
        double value = getTowerDmg(towerNum);
        // The numerator is a double, so a speed of 0 yields infinity, or NaN if damage is also 0,
        // rather than throwing.
        double dps = value / getTowerSpeed(towerNum);
        dps = System.Math.Round(dps, 0);
        return dps;
    }

    /// <summary>
    /// Divides the projected damage change by the current speed, so the result assumes speed does
    /// not change with the levels bought.
    /// </summary>
    public double getTowerDPSChange(int towerNum, int lvlMult)
    {
        double value = getTowerDmgChange(towerNum, lvlMult);
        // Because this quotient is rounded on its own, it can differ by one from the difference
        // between two rounded getTowerDPS results.
        double dps = value / getTowerSpeed(towerNum);
        dps = System.Math.Round(dps, 0);
        return dps;
    }

    /// <summary>
    /// Returns the damage of one critical hit by scaling current damage by a summed crit
    /// multiplier, step bonuses for every 5 points, overflow from crit chance above 100, and the
    /// second Minotaur skill.
    /// </summary>
    public double getTowerCritDmg(int towerNum)
    {
        double value = getTowerDmg(towerNum);
        // mult starts at 0 rather than 1, so with no crit damage from any source the method
        // returns 0.
        float mult = 0;
        switch (towerNum)
        {
            case 1:
                mult += GameManager.Instance.tower1CritDamage;
                mult += EquipmentManager.Instance.tower1Equip.critDmg;
                // treeNormal1 adds to crit damage only for towers 1, 9, 13, 16, 17 and 20, each of
                // which also reads the normal branch in getTowerDmgChange.
                mult += GameManager.Instance.treeNormal1;
                break;
            case 2:
                mult += GameManager.Instance.tower2CritDamage;
                mult += EquipmentManager.Instance.tower2Equip.critDmg;
                break;
            case 3:
                mult += GameManager.Instance.tower3CritDamage;
                mult += EquipmentManager.Instance.tower3Equip.critDmg;
                break;
            case 4:
                mult += GameManager.Instance.tower4CritDamage;
                mult += EquipmentManager.Instance.tower4Equip.critDmg;
                break;
            case 5:
                mult += GameManager.Instance.tower5CritDamage;
                mult += EquipmentManager.Instance.tower5Equip.critDmg;
                break;
            case 6:
                mult += GameManager.Instance.tower6CritDamage;
                mult += EquipmentManager.Instance.tower6Equip.critDmg;
                break;
            case 7:
                mult += GameManager.Instance.tower7CritDamage;
                mult += EquipmentManager.Instance.tower7Equip.critDmg;
                break;
            case 8:
                mult += GameManager.Instance.tower8CritDamage;
                mult += EquipmentManager.Instance.tower8Equip.critDmg;
                break;
            case 9:
                mult += GameManager.Instance.tower9CritDamage;
                mult += EquipmentManager.Instance.tower9Equip.critDmg;
                mult += GameManager.Instance.treeNormal1;
                break;
            case 10:
                mult += GameManager.Instance.tower10CritDamage;
                mult += EquipmentManager.Instance.tower10Equip.critDmg;
                break;
            case 11:
                mult += GameManager.Instance.tower11CritDamage;
                mult += EquipmentManager.Instance.tower11Equip.critDmg;
                break;
            case 12:
                mult += GameManager.Instance.tower12CritDamage;
                mult += EquipmentManager.Instance.tower12Equip.critDmg;
                break;
            case 13:
                mult += GameManager.Instance.tower13CritDamage;
                mult += EquipmentManager.Instance.tower13Equip.critDmg;
                mult += GameManager.Instance.treeNormal1;
                break;
            case 14:
                mult += GameManager.Instance.tower14CritDamage;
                mult += EquipmentManager.Instance.tower14Equip.critDmg;
                break;
            case 15:
                mult += GameManager.Instance.tower15CritDamage;
                mult += EquipmentManager.Instance.tower15Equip.critDmg;
                break;
            case 16:
                mult += GameManager.Instance.tower16CritDamage;
                mult += EquipmentManager.Instance.tower16Equip.critDmg;
                mult += GameManager.Instance.treeNormal1;
                break;
            case 17:
                mult += GameManager.Instance.tower17CritDamage;
                mult += EquipmentManager.Instance.tower17Equip.critDmg;
                mult += GameManager.Instance.treeNormal1;
                break;
            case 18:
                mult += GameManager.Instance.tower18CritDamage;
                mult += EquipmentManager.Instance.tower18Equip.critDmg;
                break;
            case 19:
                mult += GameManager.Instance.tower19CritDamage;
                mult += EquipmentManager.Instance.tower19Equip.critDmg;
                break;
            case 20:
                mult += GameManager.Instance.tower20CritDamage;
                mult += EquipmentManager.Instance.tower20Equip.critDmg;
                mult += GameManager.Instance.treeNormal1;
                break;
        }
        

        // The Minotaur factor stays 1 unless skill2Minotaur is active.
        float minotaurSkillMult = 1;
        if (skill2Minotaur.isActive == true)
        {
            // Each Shaman's Spirit blueprint level strengthens the skill by 5%. Level 4 gives
            // spiritMult = 1.2, so minotaurSkillMult = 2.2.
            float spiritMult = 1 + (0.05f * GameManager.Instance.bpShamansSpiritLevel);
            minotaurSkillMult += (1 * spiritMult);
        }


        // These account-wide terms add to mult itself: 0.1 per aura2 level, 0.25 per Assassin
        // Blade level and 0.5 per treeSupport2 level.
        mult += (0.1f * GameManager.Instance.aura2Level);
        mult += (0.25f * GameManager.Instance.bpAssassinBladeLevel);
        mult += (0.5f * GameManager.Instance.treeSupport2);

        // critMult stays 1 until mult reaches 5.
        float critMult = 1;

        // Every full 5 points of multiplier add a further 0.5 factor. For example, a multiplier of
        // 12.3 gives critSteps = 2 and critMult = 2.
        int critSteps = (int)(mult / 5);
        if (critSteps > 0)
        {
            // The cast to int truncates toward zero, so 4.9 adds nothing and 5.0 adds 0.5.
            critMult += 0.5f * critSteps;
        }

        // extraChanceMult stays 1 when crit chance is 100 or below.
        float extraChanceMult = 1;
        // Crit chance above 100% turns into extra crit damage: each point over 100 adds 5%. For
        // example, 120% gives extraChanceMult = 2.
        if (getTowerCritChance(towerNum) > 100)
        {
            // getTowerCritChance is evaluated again here. Both calls read the same singleton
            // fields and skill state, so they return the same value within one call.
            float extraChance = (getTowerCritChance(towerNum) - 100) * 0.01f;
            extraChanceMult += (extraChance * 5);
        }

        // With damage 1000, mult 12.3, critMult 2, extraChanceMult 1 and no skill, the crit is
        // 1000 × 24.6 = 24600. The multiplier factors are multiplied in float before widening to
        // double.
        value = value * (mult * critMult * extraChanceMult) * minotaurSkillMult;
        value = System.Math.Round(value, 0);

        return value;
    }

    /// <summary>
    /// Returns crit chance in percentage points by summing the per-tower, equipment, tree, aura,
    /// blueprint and skill contributions. No upper limit is applied, and values above 100 are
    /// consumed by getTowerCritDmg.
    /// </summary>
    public float getTowerCritChance(int towerNum)
    {
        // Summing starts at 0, so a tower number with no case gets only the global contributions
        // below.
        float crit = 0;
        switch (towerNum)
        {
            case 1:
                crit += GameManager.Instance.tower1CritChance;
                crit += EquipmentManager.Instance.tower1Equip.critChance;
                // treeNormal2 adds chance to towers 1, 9, 13, 16, 17 and 20, the same towers that
                // gain crit damage from treeNormal1.
                crit += GameManager.Instance.treeNormal2;
                break;
            case 2:
                crit += GameManager.Instance.tower2CritChance;
                crit += EquipmentManager.Instance.tower2Equip.critChance;
                break;
            case 3:
                crit += GameManager.Instance.tower3CritChance;
                crit += EquipmentManager.Instance.tower3Equip.critChance;
                // treeSpeed2 adds chance to towers 3, 10, 14, 16, 17, 18 and 20. Towers 16, 17 and
                // 20 take both normal and speed terms.
                crit += GameManager.Instance.treeSpeed2;
                break;
            case 4:
                crit += GameManager.Instance.tower4CritChance;
                crit += EquipmentManager.Instance.tower4Equip.critChance;
                break;
            case 5:
                crit += GameManager.Instance.tower5CritChance;
                crit += EquipmentManager.Instance.tower5Equip.critChance;
                break;
            case 6:
                crit += GameManager.Instance.tower6CritChance;
                crit += EquipmentManager.Instance.tower6Equip.critChance;
                break;
            case 7:
                crit += GameManager.Instance.tower7CritChance;
                crit += EquipmentManager.Instance.tower7Equip.critChance;
                break;
            case 8:
                crit += GameManager.Instance.tower8CritChance;
                crit += EquipmentManager.Instance.tower8Equip.critChance;
                break;
            case 9:
                crit += GameManager.Instance.tower9CritChance;
                crit += EquipmentManager.Instance.tower9Equip.critChance;
                crit += GameManager.Instance.treeNormal2;
                break;
            case 10:
                crit += GameManager.Instance.tower10CritChance;
                crit += EquipmentManager.Instance.tower10Equip.critChance;
                crit += GameManager.Instance.treeSpeed2;
                break;
            case 11:
                crit += GameManager.Instance.tower11CritChance;
                crit += EquipmentManager.Instance.tower11Equip.critChance;
                break;
            case 12:
                crit += GameManager.Instance.tower12CritChance;
                crit += EquipmentManager.Instance.tower12Equip.critChance;
                break;
            case 13:
                crit += GameManager.Instance.tower13CritChance;
                crit += EquipmentManager.Instance.tower13Equip.critChance;
                crit += GameManager.Instance.treeNormal2;
                break;
            case 14:
                crit += GameManager.Instance.tower14CritChance;
                crit += EquipmentManager.Instance.tower14Equip.critChance;
                crit += GameManager.Instance.treeSpeed2;
                break;
            case 15:
                crit += GameManager.Instance.tower15CritChance;
                crit += EquipmentManager.Instance.tower15Equip.critChance;
                break;
            case 16:
                crit += GameManager.Instance.tower16CritChance;
                crit += EquipmentManager.Instance.tower16Equip.critChance;
                crit += GameManager.Instance.treeNormal2;
                crit += GameManager.Instance.treeSpeed2;
                break;
            case 17:
                crit += GameManager.Instance.tower17CritChance;
                crit += EquipmentManager.Instance.tower17Equip.critChance;
                crit += GameManager.Instance.treeNormal2;
                crit += GameManager.Instance.treeSpeed2;
                break;
            case 18:
                crit += GameManager.Instance.tower18CritChance;
                crit += EquipmentManager.Instance.tower18Equip.critChance;
                crit += GameManager.Instance.treeSpeed2;
                break;
            case 19:
                crit += GameManager.Instance.tower19CritChance;
                crit += EquipmentManager.Instance.tower19Equip.critChance;
                break;
            case 20:
                crit += GameManager.Instance.tower20CritChance;
                crit += EquipmentManager.Instance.tower20Equip.critChance;
                crit += GameManager.Instance.treeNormal2;
                crit += GameManager.Instance.treeSpeed2;
                break;
        }

        // Each aura3 level adds 0.2 points and each Evil Eyes blueprint level adds 0.5 points, for
        // every tower.
        crit += (0.2f * GameManager.Instance.aura3Level);
        crit += (0.5f * GameManager.Instance.bpEvilEyesLevel);

        // While skill1Minotaur is active, it adds 10 points scaled by the same Shaman's Spirit
        // factor as the crit-damage skill. Level 2 gives 10 × 1.1 = 11 points.
        if (skill1Minotaur.isActive == true)
        {
            float spiritMult = 1 + (0.05f * GameManager.Instance.bpShamansSpiritLevel);
            crit += 10 * spiritMult;
        }

        // The float result can exceed 100; getTowerCritDmg converts each point above 100 into
        // extra damage.
        return crit;
    }

    /// <summary>
    /// Returns the price of buying lvlMult levels of a tower. Each level after the first costs 12%
    /// more than the previous one, rounded at each step. The total is then discounted by Negotiator
    /// blueprint levels and forced to 0 in one tutorial state.
    /// </summary>
    public double getTowerCost(int towerNum, int lvlMult)
    {
        // A tower number with no case keeps cost 0, and every later step leaves 0 unchanged.
        double cost = 0;
        switch (towerNum)
        {
            case 1:
                cost = GameManager.Instance.tower1BaseCost;
                break;
            case 2:
                cost = GameManager.Instance.tower2BaseCost;
                break;
            case 3:
                cost = GameManager.Instance.tower3BaseCost;
                break;
            case 4:
                cost = GameManager.Instance.tower4BaseCost;
                break;
            case 5:
                cost = GameManager.Instance.tower5BaseCost;
                break;
            case 6:
                cost = GameManager.Instance.tower6BaseCost;
                break;
            case 7:
                cost = GameManager.Instance.tower7BaseCost;
                break;
            case 8:
                cost = GameManager.Instance.tower8BaseCost;
                break;
            case 9:
                cost = GameManager.Instance.tower9BaseCost;
                break;
            case 10:
                cost = GameManager.Instance.tower10BaseCost;
                break;
            case 11:
                cost = GameManager.Instance.tower11BaseCost;
                break;
            case 12:
                cost = GameManager.Instance.tower12BaseCost;
                break;
            case 13:
                cost = GameManager.Instance.tower13BaseCost;
                break;
            case 14:
                cost = GameManager.Instance.tower14BaseCost;
                break;
            case 15:
                cost = GameManager.Instance.tower15BaseCost;
                break;
            case 16:
                cost = GameManager.Instance.tower16BaseCost;
                break;
            case 17:
                cost = GameManager.Instance.tower17BaseCost;
                break;
            case 18:
                cost = GameManager.Instance.tower18BaseCost;
                break;
            case 19:
                cost = GameManager.Instance.tower19BaseCost;
                break;
            case 20:
                cost = GameManager.Instance.tower20BaseCost;
                break;
        }
        // For lvlMult of 1 or below, only the base cost is charged, with no loop.
        if (lvlMult > 1)
        {
            // levelCost tracks the most recent level's price, while cost accumulates the running
            // total that starts with the first level at base price.
            double levelCost = cost;
            int levelsDone = 1;
            do
            {
                // Base 100 with lvlMult 3 gives 112, making the total 212, then 125.44 rounded to
                // 125, making the total 337.
                levelCost = levelCost * 1.12;
                levelCost = System.Math.Round(levelCost, 0);
                cost += levelCost;
                levelsDone += 1;
            } while (levelsDone < lvlMult);
        }

        // Each Negotiator level takes 2% off the whole total. Level 5 gives a factor of 0.9, so
        // 337 becomes 303.3 and rounds to 303.
        cost *= 1 - (0.02f * GameManager.Instance.bpNegotiatorLevel);
        cost = System.Math.Round(cost, 0);

        // The tutorial override runs after the discount and sets the cost to 0 whatever was
        // computed. It applies only when firstPlay is 1 and the tutorial step is 10 or later.
        if (GameManager.Instance.firstPlay == 1)
        {
            if (UIManager.Instance.tutorialStep >= 10)
            {
                cost = 0;
            }
        }

        return cost;
    }
}
