/*
 * Each attack, with no animation, fires one tank projectile at targetEnemy when that target is
 * set.
 */
using UnityEngine;

public class TowerTank : Tower
{
    public GameObject projectilePrefab;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileTank>().enemyToFollow = targetEnemy;
            // The argument 15 matches the one ProjectileTank passes for its crit lookups.
            tempProjectile.GetComponent<ProjectileTank>().damage = TowerManager.Instance.getTowerDmg(15);
        }
    }
}
