/*
 * Each attack plays the Attack animation and, when a target exists, spawns one projectile at
 * towerPieceToAttack that follows targetEnemy, with damage read from TowerManager.
 */
using UnityEngine;

public class TowerCompsognathus : Tower
{
    public GameObject projectilePrefab;

    Animator anim;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        anim = this.gameObject.GetComponent<Animator>();
        // The animation runs even when targetEnemy is null; only the projectile is skipped.
        anim.Play("Attack");

        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileCompsognathus>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileCompsognathus>().damage = TowerManager.Instance.getTowerDmg(11);
        }
    }
}
