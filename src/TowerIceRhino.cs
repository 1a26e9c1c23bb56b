/*
 * Each attack plays the Attack animation and, when targetEnemy is set, fires one projectile from
 * towerPieceToAttack that follows it, with damage from TowerManager.
 */
using UnityEngine;

public class TowerIceRhino : Tower
{
    public GameObject projectilePrefab;

    Animator anim;

    protected override void AttackEnemy()
    {
        base.AttackEnemy();

        anim = this.gameObject.GetComponent<Animator>();
        anim.Play("Attack");

        // A missing target still gets the animation; only the projectile is skipped.
        if (targetEnemy != null)
        {
            GameObject tempProjectile = Instantiate(projectilePrefab, towerPieceToAttack.position, Quaternion.identity);
            tempProjectile.GetComponent<ProjectileIceRhino>().enemyToFollow = targetEnemy;
            tempProjectile.GetComponent<ProjectileIceRhino>().damage = TowerManager.Instance.getTowerDmg(19);
        }
    }
}
