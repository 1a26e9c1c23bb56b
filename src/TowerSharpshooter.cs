/*
 * Each attack plays the Attack animation once, then launches one projectile for every non-null
 * target slot, up to three. Each projectile follows its own enemy and gets the same damage from
 * TowerManager.
 */
using UnityEngine;

public class TowerSharpshooter : Tower
{
    public GameObject projectilePrefab;

    Animator anim;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        anim = this.gameObject.GetComponent<Animator>();
        anim.Play("Attack");

        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileSharpshooter>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileSharpshooter>().damage = TowerManager.Instance.getTowerDmg(12);
        }

        // This slot fires even when the first is null, since each check stands alone.
        if (targetEnemy2 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileSharpshooter>().enemyToFollow = targetEnemy2;
            tempProjectile.GetComponent<ProjectileSharpshooter>().damage = TowerManager.Instance.getTowerDmg(12);
        }

        if (targetEnemy3 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileSharpshooter>().enemyToFollow = targetEnemy3;
            // Damage is looked up once per projectile, so three filled slots mean three lookups
            // and three projectiles.
            tempProjectile.GetComponent<ProjectileSharpshooter>().damage = TowerManager.Instance.getTowerDmg(12);
        }
    }
}
