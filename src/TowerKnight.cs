/*
 * Each attack plays the Attack animation and launches one projectile from towerPieceToAttack at
 * targetEnemy, with damage read from TowerManager when it fires.
 */
using UnityEngine;

public class TowerKnight : Tower
{
    public GameObject projectilePrefab;

    Animator anim;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        anim = this.gameObject.GetComponent<Animator>();
        anim.Play("Attack");

        GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
        tempProjectile.GetComponent<ProjectileKnight>().enemyToFollow = targetEnemy;
        tempProjectile.GetComponent<ProjectileKnight>().damage = TowerManager.Instance.getTowerDmg(1);
    }
}
