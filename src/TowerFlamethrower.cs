/*
 * Each attack fires up to three flamethrower projectiles, one for each non-null target slot, and
 * plays no animation. Every projectile gets the same damage from TowerManager.
 */
using UnityEngine;

public class TowerFlamethrower : Tower
{
    public GameObject projectilePrefab;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        // The slots are tested independently, so any mix of set and empty slots yields one
        // projectile per set slot, from zero to three.
        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileFlamethrower>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileFlamethrower>().damage = TowerManager.Instance.getTowerDmg(16);
        }

        if (targetEnemy2 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileFlamethrower>().enemyToFollow = targetEnemy2;
            tempProjectile.GetComponent<ProjectileFlamethrower>().damage = TowerManager.Instance.getTowerDmg(16);
        }

        if (targetEnemy3 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileFlamethrower>().enemyToFollow = targetEnemy3;
            tempProjectile.GetComponent<ProjectileFlamethrower>().damage = TowerManager.Instance.getTowerDmg(16);
        }
    }
}
