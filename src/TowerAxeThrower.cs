/*
 * Each attack plays the Attack animation and launches one axe projectile from towerPieceToAttack
 * at targetEnemy, with damage read from TowerManager when it fires.
 */
using UnityEngine;

public class TowerAxeThrower : Tower
{
    public GameObject projectilePrefab;

    Animator anim;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        anim = this.gameObject.GetComponent<Animator>();
        anim.Play("Attack");

        GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
        tempProjectile.GetComponent<ProjectileAxeThrower>().enemyToFollow = targetEnemy;
        tempProjectile.GetComponent<ProjectileAxeThrower>().damage = TowerManager.Instance.getTowerDmg(3);
    }
}
