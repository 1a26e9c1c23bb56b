/*
 * Each attack plays the Attack animation once and fires up to three projectiles, one for each
 * non-null target slot. Every projectile follows its own enemy and gets the same damage, looked up
 * from TowerManager.
 */
using UnityEngine;

public class TowerDragonBoar : Tower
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
            tempProjectile.GetComponent<ProjectileDragonBoar>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileDragonBoar>().damage = TowerManager.Instance.getTowerDmg(13);
        }

        // Each slot is checked on its own, so a null first target does not stop shots at the
        // second or third.
        if (targetEnemy2 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileDragonBoar>().enemyToFollow = targetEnemy2;
            tempProjectile.GetComponent<ProjectileDragonBoar>().damage = TowerManager.Instance.getTowerDmg(13);
        }

        if (targetEnemy3 != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileDragonBoar>().enemyToFollow = targetEnemy3;
            // Damage is looked up once per projectile, so with all three slots filled one attack
            // makes three lookups and spawns three projectiles.
            tempProjectile.GetComponent<ProjectileDragonBoar>().damage = TowerManager.Instance.getTowerDmg(13);
        }
    }
}
