/*
 * Each attack fires up to three rockets, one for each non-null target slot, and plays no
 * animation. Every rocket starts at towerPieceToAttack and carries the same damage from
 * TowerManager.
 */
using UnityEngine;

public class TowerRocketTurret : Tower
{
    public GameObject projectilePrefab;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        // The slots are checked independently, so any mix of set and empty targets gives one
        // rocket per set slot, from zero to three.
        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileRocketTurret>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileRocketTurret>().damage = TowerManager.Instance.getTowerDmg(17);
        }

        if (targetEnemy2 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileRocketTurret>().enemyToFollow = targetEnemy2;
            tempProjectile.GetComponent<ProjectileRocketTurret>().damage = TowerManager.Instance.getTowerDmg(17);
        }

        if (targetEnemy3 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileRocketTurret>().enemyToFollow = targetEnemy3;
            tempProjectile.GetComponent<ProjectileRocketTurret>().damage = TowerManager.Instance.getTowerDmg(17);
        }
    }
}
