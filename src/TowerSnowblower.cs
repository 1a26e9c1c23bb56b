/*
 * Each attack launches one snowblower projectile from towerPieceToAttack at targetEnemy, with no
 * animation.
 */
using UnityEngine;

public class TowerSnowblower : Tower
{
    public GameObject projectilePrefab;
    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
        tempProjectile.GetComponent<ProjectileSnowblower>().enemyToFollow = targetEnemy;
        // The argument 2 matches the one ProjectileSnowblower passes for its crit lookups.
        tempProjectile.GetComponent<ProjectileSnowblower>().damage = TowerManager.Instance.getTowerDmg(2);
    }
}
