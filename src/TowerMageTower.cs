/*
 * Each attack, with no animation, fires one projectile from towerPieceToAttack at targetEnemy when
 * that target is set, and takes its damage from TowerManager.
 */
using UnityEngine;

public class TowerMageTower : Tower
{
    public GameObject projectilePrefab;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileMageTower>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileMageTower>().damage = TowerManager.Instance.getTowerDmg(20);
        }
    }
}
