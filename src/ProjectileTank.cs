/*
 * On hit, may stun the enemy and, while either tank skill is active, shows a fire effect. It then
 * rolls a percent crit and applies direct, poison and splash damage, all with the same value.
 */
using UnityEngine;

public class ProjectileTank : FollowingProjectile
{
    public double damage;

    protected override void OnHitEnemy()
    {
        if (enemyToFollow != null)
        {
            // tree sniper
            int random2 = UnityEngine.Random.Range(0, 100);

            // treeSniper2 is compared as a percent chance against its own 0..99 roll, separate
            // from the crit roll below.
            if (random2 < GameManager.Instance.treeSniper2)
            {
                enemyToFollow.doStunnedSniper();
            }

            // tower tank
            if (TowerManager.Instance.skill1Tank.isActive || TowerManager.Instance.skill2Tank.isActive)
            {
                GameObject fireEffect = Instantiate(TowerManager.Instance.splashDmgFireParticles);
                // The effect sits at the enemy's x and z at a fixed height of 0.65, and it is
                // removed after 3.5 seconds.
                fireEffect.transform.position = new Vector3(enemyToFollow.transform.position.x, 0.65f, enemyToFollow.transform.position.z);
                Destroy(fireEffect, 3.5f);
            }

            // damage
            int random = UnityEngine.Random.Range(0, 100);

            if (random < TowerManager.Instance.getTowerCritChance(15))
            {
                damage = TowerManager.Instance.getTowerCritDmg(15);
                doCritParticles();
            }

            enemyToFollow.TakeDamage(damage, TowerType.Tank);

            enemyToFollow.poisonEnemy(damage, TowerType.Tank);

            enemyToFollow.damageEnemiesInSplashRange(damage, TowerType.Tank);
        }
        Destroy(gameObject);
    }
}
