/*
 * Each attack plays the Attack animation and, if targetEnemy is set, launches one projectile from
 * towerPieceToAttack that follows it, with damage taken from TowerManager.
 */
using UnityEngine;

public class TowerCyclops : Tower
{
    public GameObject projectilePrefab;

    Animator anim;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        anim = this.gameObject.GetComponent<Animator>();
        anim.Play("Attack");

        // With no target the attack still animates but fires nothing.
        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileCyclops>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileCyclops>().damage = TowerManager.Instance.getTowerDmg(14);
        }
    }
}
