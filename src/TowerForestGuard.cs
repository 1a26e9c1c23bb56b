/*
 * Each attack plays the Attack animation once, then spawns one projectile at towerPieceToAttack
 * for every non-null target slot, up to three. All of these projectiles carry the same damage from
 * TowerManager.
 */
using UnityEngine;

public class TowerForestGuard : Tower
{
    public GameObject projectilePrefab;
    Animator anim;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        anim = this.gameObject.GetComponent<Animator>();
        // The animation plays once per attack, however many projectiles follow.
        anim.Play("Attack");

        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileForestGuard>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileForestGuard>().damage = TowerManager.Instance.getTowerDmg(18);
        }

        // A null first target does not skip this slot or the third; each slot fires on its own.
        if (targetEnemy2 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileForestGuard>().enemyToFollow = targetEnemy2;
            tempProjectile.GetComponent<ProjectileForestGuard>().damage = TowerManager.Instance.getTowerDmg(18);
        }

        if (targetEnemy3 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileForestGuard>().enemyToFollow = targetEnemy3;
            tempProjectile.GetComponent<ProjectileForestGuard>().damage = TowerManager.Instance.getTowerDmg(18);
        }
    }
}
