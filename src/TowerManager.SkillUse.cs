/*
 * Runs the two active skills of the tower whose skill panel was opened, refills tower mana, and
 * spawns a level-up effect at a tower. skill1Clicked and skill2Clicked share one prelude: close
 * the UI, raise the skill-use and mission counters, play the sound, and work out a base cooldown.
 * They then pick a branch by comparing savedTowerSkillClicked.name with tower names. Each branch
 * spends that tower's mana and arms the matching skill object with its active time and cooldown,
 * and a few branches also hit every enemy or every tower at once. Mana for towers 1 to 20 lives in
 * numbered GameManager fields, which refillMana and the Mage Tower skill both raise and then clamp
 * at getTowerMaxMana.
 */
using UnityEngine;

public partial class TowerManager : MonoBehaviour
{

    /// <summary>
    /// Fires the first skill of the tower held in savedTowerSkillClicked, which must be set before
    /// the call because every branch test reads its name. Nothing here checks remaining mana or a
    /// running cooldown, so the mana subtraction and the re-arming of the skill run exactly as
    /// written. If the name matches no branch, the use is still counted and the sound still plays,
    /// but no mana or skill state changes.
    /// </summary>
    public void skill1Clicked()
    {
        // Runs before any branch is chosen, so open UI is dismissed even when the name matches no
        // tower.
        UIManager.Instance.closeEverything();
        // Starting value of 45 for every tower. The final value is 45, minus the magic stone
        // level, minus that tower's equipment reduction.
        float cooldown = 45;
        // Counted once per click, before the branch test, so it rises even for a name that no
        // branch handles.
        GameManager.Instance.achSkillsUsed += 1;
        // The mission counter moves only while the second mission's title is exactly "skills"; C#
        // string equality here is ordinal and case-sensitive.
        if (GameManager.Instance.mission2Title == "skills")
        {
            GameManager.Instance.mission2Value1 += 1;
        }
        SoundManager.Instance.playSkill();
        // Example: magic stone level 3 gives 45 - 3 = 42. A Knight whose equipment skillCooldown
        // is 2 then gets 42 - 2 = 40. No lower bound is applied, so large reductions can bring the
        // cooldown to zero or below.
        cooldown -= GameManager.Instance.bpMagicStoneLevel;
        // Branches are chosen by exact object name, so a tower object whose name differs even in
        // case or spacing fires no skill. Within a branch, the number passed to getSkillManaCost1
        // and getSkill1TimeActive must match the towerN mana field and the towerNEquip slot used
        // beside it.
        if (savedTowerSkillClicked.name == "Knight")
        {
            // Mana is taken before the skill is armed, using tower 1's cost from
            // getSkillManaCost1. No floor at zero is applied to the result.
            GameManager.Instance.tower1CurrentMana -= getSkillManaCost1(1);
            // isActive, timeActive and cooldown are written together on each cast, overwriting
            // whatever the previous cast left, including any unfinished cooldown.
            skill1Knight.isActive = true;
            // Assigned, not added, so a recast replaces the remaining active time instead of
            // extending it.
            skill1Knight.timeActive = getSkill1TimeActive(1);
            // The equipment reduction is per tower: tower1Equip here, and the slot with the same
            // number as the tower in every other branch.
            skill1Knight.cooldown = cooldown - EquipmentManager.Instance.tower1Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Snowblower")
        {
            GameManager.Instance.tower2CurrentMana -= getSkillManaCost1(2);
            skill1Snowblower.isActive = true;
            skill1Snowblower.timeActive = getSkill1TimeActive(2);
            skill1Snowblower.cooldown = cooldown - EquipmentManager.Instance.tower2Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Axe Thrower")
        {
            GameManager.Instance.tower3CurrentMana -= getSkillManaCost1(3);
            skill1AxeThrower.isActive = true;
            skill1AxeThrower.timeActive = getSkill1TimeActive(3);
            skill1AxeThrower.cooldown = cooldown - EquipmentManager.Instance.tower3Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Giant")
        {
            GameManager.Instance.tower4CurrentMana -= getSkillManaCost1(4);
            skill1Giant.isActive = true;
            skill1Giant.timeActive = getSkill1TimeActive(4);
            skill1Giant.cooldown = cooldown - EquipmentManager.Instance.tower4Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Spider")
        {
            GameManager.Instance.tower5CurrentMana -= getSkillManaCost1(5);
            skill1Spider.isActive = true;
            skill1Spider.timeActive = getSkill1TimeActive(5);
            skill1Spider.cooldown = cooldown - EquipmentManager.Instance.tower5Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Turret")
        {
            GameManager.Instance.tower6CurrentMana -= getSkillManaCost1(6);
            skill1Turret.isActive = true;
            skill1Turret.timeActive = getSkill1TimeActive(6);
            skill1Turret.cooldown = cooldown - EquipmentManager.Instance.tower6Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Marine")
        {
            GameManager.Instance.tower7CurrentMana -= getSkillManaCost1(7);
            skill1Marine.isActive = true;
            skill1Marine.timeActive = getSkill1TimeActive(7);
            skill1Marine.cooldown = cooldown - EquipmentManager.Instance.tower7Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Minotaur")
        {
            GameManager.Instance.tower8CurrentMana -= getSkillManaCost1(8);
            skill1Minotaur.isActive = true;
            skill1Minotaur.timeActive = getSkill1TimeActive(8);
            skill1Minotaur.cooldown = cooldown - EquipmentManager.Instance.tower8Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Ice Giant")
        {
            GameManager.Instance.tower9CurrentMana -= getSkillManaCost1(9);
            skill1IceGiant.isActive = true;
            skill1IceGiant.timeActive = getSkill1TimeActive(9);
            skill1IceGiant.cooldown = cooldown - EquipmentManager.Instance.tower9Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Golem")
        {
            GameManager.Instance.tower10CurrentMana -= getSkillManaCost1(10);
            skill1Golem.isActive = true;
            skill1Golem.timeActive = getSkill1TimeActive(10);
            skill1Golem.cooldown = cooldown - EquipmentManager.Instance.tower10Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Compsognathus")
        {
            GameManager.Instance.tower11CurrentMana -= getSkillManaCost1(11);
            skill1Compsognathus.isActive = true;
            skill1Compsognathus.timeActive = getSkill1TimeActive(11);
            skill1Compsognathus.cooldown = cooldown - EquipmentManager.Instance.tower11Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Sharpshooter")
        {
            GameManager.Instance.tower12CurrentMana -= getSkillManaCost1(12);
            skill1Sharpshooter.isActive = true;
            skill1Sharpshooter.timeActive = getSkill1TimeActive(12);
            skill1Sharpshooter.cooldown = cooldown - EquipmentManager.Instance.tower12Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Dragon Boar")
        {
            GameManager.Instance.tower13CurrentMana -= getSkillManaCost1(13);
            skill1DragonBoar.isActive = true;
            skill1DragonBoar.timeActive = getSkill1TimeActive(13);
            skill1DragonBoar.cooldown = cooldown - EquipmentManager.Instance.tower13Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Cyclops")
        {
            GameManager.Instance.tower14CurrentMana -= getSkillManaCost1(14);
            skill1Cyclops.isActive = true;
            skill1Cyclops.timeActive = getSkill1TimeActive(14);
            skill1Cyclops.cooldown = cooldown - EquipmentManager.Instance.tower14Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Tank")
        {
            GameManager.Instance.tower15CurrentMana -= getSkillManaCost1(15);
            skill1Tank.isActive = true;
            skill1Tank.timeActive = getSkill1TimeActive(15);
            skill1Tank.cooldown = cooldown - EquipmentManager.Instance.tower15Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Flamethrower")
        {
            GameManager.Instance.tower16CurrentMana -= getSkillManaCost1(16);
            skill1Flamethrower.isActive = true;
            skill1Flamethrower.timeActive = getSkill1TimeActive(16);
            skill1Flamethrower.cooldown = cooldown - EquipmentManager.Instance.tower16Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Rocket Turret")
        {
            // The Rocket Turret is the only first skill that also acts immediately. Besides arming
            // the skill object, it damages every enemy once at cast time.
            GameManager.Instance.tower17CurrentMana -= getSkillManaCost1(17);
            skill1RocketTurret.isActive = true;
            skill1RocketTurret.timeActive = getSkill1TimeActive(17);
            skill1RocketTurret.cooldown = cooldown - EquipmentManager.Instance.tower17Equip.skillCooldown;

            // The full-screen effect is spawned at the prefab's own position and removed after 5
            // seconds, whatever the skill's active time is.
            GameObject particles = Instantiate(explosionFullScreenParticles);
            Destroy(particles, 5);
            for (int i = EnemyManager.Instance.Enemies.Count - 1; i >= 0; i--)
            {
                Enemy enemy = EnemyManager.Instance.Enemies[i];
                // The enemy list can hold null entries, so they are skipped rather than
                // dereferenced. The loop runs backwards because a kill unregisters the enemy at
                // once and shortens the list.
                if (enemy != null)
                {
                    // Damage is 10% of each enemy's own maximum health, so it scales per enemy:
                    // maxHealth 500 takes 50 and maxHealth 80 takes 8. Because 0.1 is a double
                    // literal, the product is passed as a double.
                    enemy.TakeFumesDmg(enemy.maxHealth * 0.1, TowerType.RocketTurret);
                }
            }
        }
        else if (savedTowerSkillClicked.name == "Forest Guard")
        {
            GameManager.Instance.tower18CurrentMana -= getSkillManaCost1(18);
            skill1ForestGuard.isActive = true;
            skill1ForestGuard.timeActive = getSkill1TimeActive(18);
            skill1ForestGuard.cooldown = cooldown - EquipmentManager.Instance.tower18Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Ice Rhino")
        {
            GameManager.Instance.tower19CurrentMana -= getSkillManaCost1(19);
            skill1IceRhino.isActive = true;
            skill1IceRhino.timeActive = getSkill1TimeActive(19);
            skill1IceRhino.cooldown = cooldown - EquipmentManager.Instance.tower19Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Mage Tower")
        {
            // The Mage Tower's first skill only arms its skill object; the mana refill for the
            // other towers belongs to its second skill.
            GameManager.Instance.tower20CurrentMana -= getSkillManaCost1(20);
            skill1MageTower.isActive = true;
            skill1MageTower.timeActive = getSkill1TimeActive(20);
            skill1MageTower.cooldown = cooldown - EquipmentManager.Instance.tower20Equip.skillCooldown;
        }
    }

    /// <summary>
    /// Fires the second skill with the same prelude and cooldown rule as skill1Clicked, but reads
    /// getSkillManaCost2 and getSkill2TimeActive and arms the skill2 objects. Three branches add a
    /// one-off effect at cast: Forest Guard poisons every enemy, Ice Rhino frosts every enemy, and
    /// Mage Tower refills the other towers' mana. As in the first skill, a name that matches no
    /// branch still counts and plays the sound.
    /// </summary>
    public void skill2Clicked()
    {
        UIManager.Instance.closeEverything();
        float cooldown = 45;
        // Feeds the same skill-use total as the first skill, so either skill raises it by one per
        // click.
        GameManager.Instance.achSkillsUsed += 1;
        if (GameManager.Instance.mission2Title == "skills")
        {
            GameManager.Instance.mission2Value1 += 1;
        }
        SoundManager.Instance.playSkill();
        // Both skills of a tower read the same equipment slot. At the same magic stone level, they
        // therefore receive the same cooldown.
        cooldown -= GameManager.Instance.bpMagicStoneLevel;
        if (savedTowerSkillClicked.name == "Knight")
        {
            // The cost comes from getSkillManaCost2 but is drawn from the same tower1 pool as the
            // first skill, so the two skills compete for one mana supply.
            GameManager.Instance.tower1CurrentMana -= getSkillManaCost2(1);
            skill2Knight.isActive = true;
            skill2Knight.timeActive = getSkill2TimeActive(1);
            skill2Knight.cooldown = cooldown - EquipmentManager.Instance.tower1Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Snowblower")
        {
            GameManager.Instance.tower2CurrentMana -= getSkillManaCost2(2);
            skill2Snowblower.isActive = true;
            skill2Snowblower.timeActive = getSkill2TimeActive(2);
            skill2Snowblower.cooldown = cooldown - EquipmentManager.Instance.tower2Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Axe Thrower")
        {
            GameManager.Instance.tower3CurrentMana -= getSkillManaCost2(3);
            skill2AxeThrower.isActive = true;
            skill2AxeThrower.timeActive = getSkill2TimeActive(3);
            skill2AxeThrower.cooldown = cooldown - EquipmentManager.Instance.tower3Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Giant")
        {
            GameManager.Instance.tower4CurrentMana -= getSkillManaCost2(4);
            skill2Giant.isActive = true;
            skill2Giant.timeActive = getSkill2TimeActive(4);
            skill2Giant.cooldown = cooldown - EquipmentManager.Instance.tower4Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Spider")
        {
            GameManager.Instance.tower5CurrentMana -= getSkillManaCost2(5);
            skill2Spider.isActive = true;
            skill2Spider.timeActive = getSkill2TimeActive(5);
            skill2Spider.cooldown = cooldown - EquipmentManager.Instance.tower5Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Turret")
        {
            GameManager.Instance.tower6CurrentMana -= getSkillManaCost2(6);
            skill2Turret.isActive = true;
            skill2Turret.timeActive = getSkill2TimeActive(6);
            skill2Turret.cooldown = cooldown - EquipmentManager.Instance.tower6Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Marine")
        {
            GameManager.Instance.tower7CurrentMana -= getSkillManaCost2(7);
            skill2Marine.isActive = true;
            skill2Marine.timeActive = getSkill2TimeActive(7);
            skill2Marine.cooldown = cooldown - EquipmentManager.Instance.tower7Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Minotaur")
        {
            GameManager.Instance.tower8CurrentMana -= getSkillManaCost2(8);
            skill2Minotaur.isActive = true;
            skill2Minotaur.timeActive = getSkill2TimeActive(8);
            skill2Minotaur.cooldown = cooldown - EquipmentManager.Instance.tower8Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Ice Giant")
        {
            GameManager.Instance.tower9CurrentMana -= getSkillManaCost2(9);
            skill2IceGiant.isActive = true;
            skill2IceGiant.timeActive = getSkill2TimeActive(9);
            skill2IceGiant.cooldown = cooldown - EquipmentManager.Instance.tower9Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Golem")
        {
            GameManager.Instance.tower10CurrentMana -= getSkillManaCost2(10);
            skill2Golem.isActive = true;
            skill2Golem.timeActive = getSkill2TimeActive(10);
            skill2Golem.cooldown = cooldown - EquipmentManager.Instance.tower10Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Compsognathus")
        {
            GameManager.Instance.tower11CurrentMana -= getSkillManaCost2(11);
            skill2Compsognathus.isActive = true;
            skill2Compsognathus.timeActive = getSkill2TimeActive(11);
            skill2Compsognathus.cooldown = cooldown - EquipmentManager.Instance.tower11Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Sharpshooter")
        {
            GameManager.Instance.tower12CurrentMana -= getSkillManaCost2(12);
            skill2Sharpshooter.isActive = true;
            skill2Sharpshooter.timeActive = getSkill2TimeActive(12);
            skill2Sharpshooter.cooldown = cooldown - EquipmentManager.Instance.tower12Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Dragon Boar")
        {
            GameManager.Instance.tower13CurrentMana -= getSkillManaCost2(13);
            skill2DragonBoar.isActive = true;
            skill2DragonBoar.timeActive = getSkill2TimeActive(13);
            skill2DragonBoar.cooldown = cooldown - EquipmentManager.Instance.tower13Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Cyclops")
        {
            GameManager.Instance.tower14CurrentMana -= getSkillManaCost2(14);
            skill2Cyclops.isActive = true;
            skill2Cyclops.timeActive = getSkill2TimeActive(14);
            skill2Cyclops.cooldown = cooldown - EquipmentManager.Instance.tower14Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Tank")
        {
            GameManager.Instance.tower15CurrentMana -= getSkillManaCost2(15);
            skill2Tank.isActive = true;
            skill2Tank.timeActive = getSkill2TimeActive(15);
            skill2Tank.cooldown = cooldown - EquipmentManager.Instance.tower15Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Flamethrower")
        {
            GameManager.Instance.tower16CurrentMana -= getSkillManaCost2(16);
            skill2Flamethrower.isActive = true;
            skill2Flamethrower.timeActive = getSkill2TimeActive(16);
            skill2Flamethrower.cooldown = cooldown - EquipmentManager.Instance.tower16Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Rocket Turret")
        {
            // The Rocket Turret's second skill only arms its skill object; the immediate damage
            // burst belongs to its first skill.
            GameManager.Instance.tower17CurrentMana -= getSkillManaCost2(17);
            skill2RocketTurret.isActive = true;
            skill2RocketTurret.timeActive = getSkill2TimeActive(17);
            skill2RocketTurret.cooldown = cooldown - EquipmentManager.Instance.tower17Equip.skillCooldown;
        }
        else if (savedTowerSkillClicked.name == "Forest Guard")
        {
            GameManager.Instance.tower18CurrentMana -= getSkillManaCost2(18);
            skill2ForestGuard.isActive = true;
            skill2ForestGuard.timeActive = getSkill2TimeActive(18);
            skill2ForestGuard.cooldown = cooldown - EquipmentManager.Instance.tower18Equip.skillCooldown;

            // Removed after 5 seconds, the same lifetime as the other full-screen skill effects.
            GameObject particles = Instantiate(lightGasFullScreenParticles);
            Destroy(particles, 5);
            // Walks the enemy list forward, reading Count again on each pass and skipping null
            // entries.
            for (int i = 0; i < EnemyManager.Instance.Enemies.Count; i++)
            {
                Enemy enemy = EnemyManager.Instance.Enemies[i];
                if (enemy != null)
                {
                    // Poison strength is the Forest Guard's own tower damage from getTowerDmg(18).
                    // It is not a fraction of enemy health as in the Rocket Turret skill.
                    enemy.poisonEnemy(getTowerDmg(18), TowerType.ForestGuard);
                }
            }
        }
        else if (savedTowerSkillClicked.name == "Ice Rhino")
        {
            GameManager.Instance.tower19CurrentMana -= getSkillManaCost2(19);
            skill2IceRhino.isActive = true;
            skill2IceRhino.timeActive = getSkill2TimeActive(19);
            skill2IceRhino.cooldown = cooldown - EquipmentManager.Instance.tower19Equip.skillCooldown;

            // Frost effect for the Ice Rhino, shown full-screen and removed after 5 seconds.
            GameObject particles = Instantiate(lightFrostFullScreenParticles);
            Destroy(particles, 5);
            // Same forward walk and null skip as the Forest Guard loop.
            for (int i = 0; i < EnemyManager.Instance.Enemies.Count; i++)
            {
                Enemy enemy = EnemyManager.Instance.Enemies[i];
                if (enemy != null)
                {
                    // No amount is passed, only the tower type, so this call site sets no strength
                    // for the frost.
                    enemy.frostEnemy(TowerType.IceRhino);
                }
            }
        }
        else if (savedTowerSkillClicked.name == "Mage Tower")
        {
            // The Mage Tower pays its cost from tower20 before the refill below. That refill
            // leaves tower20 out, so the cost is not given back.
            GameManager.Instance.tower20CurrentMana -= getSkillManaCost2(20);
            skill2MageTower.isActive = true;
            skill2MageTower.timeActive = getSkill2TimeActive(20);
            skill2MageTower.cooldown = cooldown - EquipmentManager.Instance.tower20Equip.skillCooldown;

            // Unlike the other full-screen effects, this one is placed at the Mage Tower's x and z
            // with y fixed at 1, so it plays at the tower.
            GameObject particles = Instantiate(unholyVoidParticles);
            particles.transform.position = new Vector3(savedTowerSkillClicked.transform.position.x, 1, savedTowerSkillClicked.transform.position.z);
            Destroy(particles, 5);

            // Adds half of each tower's maximum to its current mana, then clamps at the maximum.
            // Example with a maximum of 100: current 70 becomes 120 and is clamped to 100, while
            // current 20 becomes 70. There is no below-maximum guard, so a tower already above its
            // maximum is pulled down to it.
            GameManager.Instance.tower1CurrentMana += getTowerMaxMana(1) / 2;
            if (GameManager.Instance.tower1CurrentMana > getTowerMaxMana(1))
            {
                GameManager.Instance.tower1CurrentMana = getTowerMaxMana(1);
            }
            // The same add-then-clamp pair repeats for each tower number, each pair reading its
            // own maximum.
            GameManager.Instance.tower2CurrentMana += getTowerMaxMana(2) / 2;
            if (GameManager.Instance.tower2CurrentMana > getTowerMaxMana(2))
            {
                GameManager.Instance.tower2CurrentMana = getTowerMaxMana(2);
            }
            GameManager.Instance.tower3CurrentMana += getTowerMaxMana(3) / 2;
            if (GameManager.Instance.tower3CurrentMana > getTowerMaxMana(3))
            {
                GameManager.Instance.tower3CurrentMana = getTowerMaxMana(3);
            }
            GameManager.Instance.tower4CurrentMana += getTowerMaxMana(4) / 2;
            if (GameManager.Instance.tower4CurrentMana > getTowerMaxMana(4))
            {
                GameManager.Instance.tower4CurrentMana = getTowerMaxMana(4);
            }
            GameManager.Instance.tower5CurrentMana += getTowerMaxMana(5) / 2;
            if (GameManager.Instance.tower5CurrentMana > getTowerMaxMana(5))
            {
                GameManager.Instance.tower5CurrentMana = getTowerMaxMana(5);
            }
            GameManager.Instance.tower6CurrentMana += getTowerMaxMana(6) / 2;
            if (GameManager.Instance.tower6CurrentMana > getTowerMaxMana(6))
            {
                GameManager.Instance.tower6CurrentMana = getTowerMaxMana(6);
            }
            GameManager.Instance.tower7CurrentMana += getTowerMaxMana(7) / 2;
            if (GameManager.Instance.tower7CurrentMana > getTowerMaxMana(7))
            {
                GameManager.Instance.tower7CurrentMana = getTowerMaxMana(7);
            }
            GameManager.Instance.tower8CurrentMana += getTowerMaxMana(8) / 2;
            if (GameManager.Instance.tower8CurrentMana > getTowerMaxMana(8))
            {
                GameManager.Instance.tower8CurrentMana = getTowerMaxMana(8);
            }
            GameManager.Instance.tower9CurrentMana += getTowerMaxMana(9) / 2;
            if (GameManager.Instance.tower9CurrentMana > getTowerMaxMana(9))
            {
                GameManager.Instance.tower9CurrentMana = getTowerMaxMana(9);
            }
            GameManager.Instance.tower10CurrentMana += getTowerMaxMana(10) / 2;
            if (GameManager.Instance.tower10CurrentMana > getTowerMaxMana(10))
            {
                GameManager.Instance.tower10CurrentMana = getTowerMaxMana(10);
            }
            GameManager.Instance.tower11CurrentMana += getTowerMaxMana(11) / 2;
            if (GameManager.Instance.tower11CurrentMana > getTowerMaxMana(11))
            {
                GameManager.Instance.tower11CurrentMana = getTowerMaxMana(11);
            }
            GameManager.Instance.tower12CurrentMana += getTowerMaxMana(12) / 2;
            if (GameManager.Instance.tower12CurrentMana > getTowerMaxMana(12))
            {
                GameManager.Instance.tower12CurrentMana = getTowerMaxMana(12);
            }
            GameManager.Instance.tower13CurrentMana += getTowerMaxMana(13) / 2;
            if (GameManager.Instance.tower13CurrentMana > getTowerMaxMana(13))
            {
                GameManager.Instance.tower13CurrentMana = getTowerMaxMana(13);
            }
            GameManager.Instance.tower14CurrentMana += getTowerMaxMana(14) / 2;
            if (GameManager.Instance.tower14CurrentMana > getTowerMaxMana(14))
            {
                GameManager.Instance.tower14CurrentMana = getTowerMaxMana(14);
            }
            GameManager.Instance.tower15CurrentMana += getTowerMaxMana(15) / 2;
            if (GameManager.Instance.tower15CurrentMana > getTowerMaxMana(15))
            {
                GameManager.Instance.tower15CurrentMana = getTowerMaxMana(15);
            }
            GameManager.Instance.tower16CurrentMana += getTowerMaxMana(16) / 2;
            if (GameManager.Instance.tower16CurrentMana > getTowerMaxMana(16))
            {
                GameManager.Instance.tower16CurrentMana = getTowerMaxMana(16);
            }
            GameManager.Instance.tower17CurrentMana += getTowerMaxMana(17) / 2;
            if (GameManager.Instance.tower17CurrentMana > getTowerMaxMana(17))
            {
                GameManager.Instance.tower17CurrentMana = getTowerMaxMana(17);
            }
            GameManager.Instance.tower18CurrentMana += getTowerMaxMana(18) / 2;
            if (GameManager.Instance.tower18CurrentMana > getTowerMaxMana(18))
            {
                GameManager.Instance.tower18CurrentMana = getTowerMaxMana(18);
            }
            // Tower 19 is the last pool touched; the refill stops before tower 20.
            GameManager.Instance.tower19CurrentMana += getTowerMaxMana(19) / 2;
            if (GameManager.Instance.tower19CurrentMana > getTowerMaxMana(19))
            {
                GameManager.Instance.tower19CurrentMana = getTowerMaxMana(19);
            }
        }
    }

    /// <summary>
    /// Adds amt to the mana of all 20 towers. Any tower already at or above its maximum is skipped,
    /// and the rest are clamped to it. Example with amt 10 and a maximum of 100: a tower at 100 is
    /// unchanged, 95 rises to 105 and is clamped to 100, and 40 rises to 50. Unlike the Mage Tower
    /// refill, a tower above its maximum is left as it is. A negative amt lowers only towers under
    /// their maximum, with no lower clamp.
    /// </summary>
    public void refillMana(int amt)
    {
        // The test is strict, so a tower exactly at its maximum is skipped and its value stays
        // untouched.
        if (GameManager.Instance.tower1CurrentMana < getTowerMaxMana(1))
        {
            GameManager.Instance.tower1CurrentMana += amt;
            if (GameManager.Instance.tower1CurrentMana > getTowerMaxMana(1))
            {
                GameManager.Instance.tower1CurrentMana = getTowerMaxMana(1);
            }
        }

        if (GameManager.Instance.tower2CurrentMana < getTowerMaxMana(2))
        {
            GameManager.Instance.tower2CurrentMana += amt;
            if (GameManager.Instance.tower2CurrentMana > getTowerMaxMana(2))
            {
                GameManager.Instance.tower2CurrentMana = getTowerMaxMana(2);
            }
        }

        if (GameManager.Instance.tower3CurrentMana < getTowerMaxMana(3))
        {
            GameManager.Instance.tower3CurrentMana += amt;
            if (GameManager.Instance.tower3CurrentMana > getTowerMaxMana(3))
            {
                GameManager.Instance.tower3CurrentMana = getTowerMaxMana(3);
            }
        }

        // Each tower gets the same guard, add and clamp, with its own number used in all three
        // places.
        if (GameManager.Instance.tower4CurrentMana < getTowerMaxMana(4))
        {
            GameManager.Instance.tower4CurrentMana += amt;
            if (GameManager.Instance.tower4CurrentMana > getTowerMaxMana(4))
            {
                GameManager.Instance.tower4CurrentMana = getTowerMaxMana(4);
            }
        }

        if (GameManager.Instance.tower5CurrentMana < getTowerMaxMana(5))
        {
            GameManager.Instance.tower5CurrentMana += amt;
            if (GameManager.Instance.tower5CurrentMana > getTowerMaxMana(5))
            {
                GameManager.Instance.tower5CurrentMana = getTowerMaxMana(5);
            }
        }

        if (GameManager.Instance.tower6CurrentMana < getTowerMaxMana(6))
        {
            GameManager.Instance.tower6CurrentMana += amt;
            if (GameManager.Instance.tower6CurrentMana > getTowerMaxMana(6))
            {
                GameManager.Instance.tower6CurrentMana = getTowerMaxMana(6);
            }
        }

        if (GameManager.Instance.tower7CurrentMana < getTowerMaxMana(7))
        {
            GameManager.Instance.tower7CurrentMana += amt;
            if (GameManager.Instance.tower7CurrentMana > getTowerMaxMana(7))
            {
                GameManager.Instance.tower7CurrentMana = getTowerMaxMana(7);
            }
        }

        if (GameManager.Instance.tower8CurrentMana < getTowerMaxMana(8))
        {
            GameManager.Instance.tower8CurrentMana += amt;
            if (GameManager.Instance.tower8CurrentMana > getTowerMaxMana(8))
            {
                GameManager.Instance.tower8CurrentMana = getTowerMaxMana(8);
            }
        }

        if (GameManager.Instance.tower9CurrentMana < getTowerMaxMana(9))
        {
            GameManager.Instance.tower9CurrentMana += amt;
            if (GameManager.Instance.tower9CurrentMana > getTowerMaxMana(9))
            {
                GameManager.Instance.tower9CurrentMana = getTowerMaxMana(9);
            }
        }

        if (GameManager.Instance.tower10CurrentMana < getTowerMaxMana(10))
        {
            GameManager.Instance.tower10CurrentMana += amt;
            if (GameManager.Instance.tower10CurrentMana > getTowerMaxMana(10))
            {
                GameManager.Instance.tower10CurrentMana = getTowerMaxMana(10);
            }
        }

        if (GameManager.Instance.tower11CurrentMana < getTowerMaxMana(11))
        {
            GameManager.Instance.tower11CurrentMana += amt;
            if (GameManager.Instance.tower11CurrentMana > getTowerMaxMana(11))
            {
                GameManager.Instance.tower11CurrentMana = getTowerMaxMana(11);
            }
        }

        if (GameManager.Instance.tower12CurrentMana < getTowerMaxMana(12))
        {
            GameManager.Instance.tower12CurrentMana += amt;
            if (GameManager.Instance.tower12CurrentMana > getTowerMaxMana(12))
            {
                GameManager.Instance.tower12CurrentMana = getTowerMaxMana(12);
            }
        }

        if (GameManager.Instance.tower13CurrentMana < getTowerMaxMana(13))
        {
            GameManager.Instance.tower13CurrentMana += amt;
            if (GameManager.Instance.tower13CurrentMana > getTowerMaxMana(13))
            {
                GameManager.Instance.tower13CurrentMana = getTowerMaxMana(13);
            }
        }

        if (GameManager.Instance.tower14CurrentMana < getTowerMaxMana(14))
        {
            GameManager.Instance.tower14CurrentMana += amt;
            if (GameManager.Instance.tower14CurrentMana > getTowerMaxMana(14))
            {
                GameManager.Instance.tower14CurrentMana = getTowerMaxMana(14);
            }
        }
        if (GameManager.Instance.tower15CurrentMana < getTowerMaxMana(15))
        {
            GameManager.Instance.tower15CurrentMana += amt;
            if (GameManager.Instance.tower15CurrentMana > getTowerMaxMana(15))
            {
                GameManager.Instance.tower15CurrentMana = getTowerMaxMana(15);
            }
        }
        if (GameManager.Instance.tower16CurrentMana < getTowerMaxMana(16))
        {
            GameManager.Instance.tower16CurrentMana += amt;
            if (GameManager.Instance.tower16CurrentMana > getTowerMaxMana(16))
            {
                GameManager.Instance.tower16CurrentMana = getTowerMaxMana(16);
            }
        }
        if (GameManager.Instance.tower17CurrentMana < getTowerMaxMana(17))
        {
            GameManager.Instance.tower17CurrentMana += amt;
            if (GameManager.Instance.tower17CurrentMana > getTowerMaxMana(17))
            {
                GameManager.Instance.tower17CurrentMana = getTowerMaxMana(17);
            }
        }
        if (GameManager.Instance.tower18CurrentMana < getTowerMaxMana(18))
        {
            GameManager.Instance.tower18CurrentMana += amt;
            if (GameManager.Instance.tower18CurrentMana > getTowerMaxMana(18))
            {
                GameManager.Instance.tower18CurrentMana = getTowerMaxMana(18);
            }
        }
        if (GameManager.Instance.tower19CurrentMana < getTowerMaxMana(19))
        {
            GameManager.Instance.tower19CurrentMana += amt;
            if (GameManager.Instance.tower19CurrentMana > getTowerMaxMana(19))
            {
                GameManager.Instance.tower19CurrentMana = getTowerMaxMana(19);
            }
        }
        // Tower 20 is included here, so this refill also reaches the Mage Tower pool that the Mage
        // Tower skill leaves out.
        if (GameManager.Instance.tower20CurrentMana < getTowerMaxMana(20))
        {
            GameManager.Instance.tower20CurrentMana += amt;
            if (GameManager.Instance.tower20CurrentMana > getTowerMaxMana(20))
            {
                GameManager.Instance.tower20CurrentMana = getTowerMaxMana(20);
            }
        }
    }

    /// <summary>
    /// Spawns a short-lived level-up effect at one tower's position. towerNum is used directly as
    /// an index into towers, so it must be in range for that collection.
    /// </summary>
    public void doKillsLevelUpParticles(int towerNum)
    {
        GameObject particles = Instantiate(killsLevelUpParticles);
        // Only the position is copied from the tower, so the effect is not parented to it and
        // stays where it spawned.
        particles.transform.position = towers[towerNum].transform.position;
        // Removed after 3 seconds, shorter than the 5-second lifetime of the skill effects.
        Destroy(particles, 3);
    }
}
