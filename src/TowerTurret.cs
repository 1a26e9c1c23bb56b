/*
 * Each attack fires up to three turret projectiles with no animation, one for each non-null target
 * slot. Each projectile applies its own crit roll and splash on hit.
 */
using UnityEngine;

public class TowerTurret : Tower
{
    public GameObject projectilePrefab;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileTurret>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileTurret>().damage = TowerManager.Instance.getTowerDmg(6);
        }

        // The slots are checked independently, so a null first target does not block the second or
        // third shot.
        if (targetEnemy2 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileTurret>().enemyToFollow = targetEnemy2;
            tempProjectile.GetComponent<ProjectileTurret>().damage = TowerManager.Instance.getTowerDmg(6);
        }

        if (targetEnemy3 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileTurret>().enemyToFollow = targetEnemy3;
            // The argument 6 matches the one ProjectileTurret uses for crit chance and crit
            // damage.
            tempProjectile.GetComponent<ProjectileTurret>().damage = TowerManager.Instance.getTowerDmg(6);
        }
    }
}
