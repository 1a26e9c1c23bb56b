/*
 * Each attack plays the Attack animation and launches one spider projectile from
 * towerPieceToAttack at targetEnemy.
 */
using UnityEngine;

public class TowerSpider : Tower
{
    public GameObject projectilePrefab;

    Animator anim;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        anim = this.gameObject.GetComponent<Animator>();
        anim.Play("Attack");

        GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
        tempProjectile.GetComponent<ProjectileSpider>().enemyToFollow = targetEnemy;
        // The argument 5 matches the one ProjectileSpider uses for crit chance and crit damage.
        tempProjectile.GetComponent<ProjectileSpider>().damage = TowerManager.Instance.getTowerDmg(5);
    }
}
