/*
 * On hit, applies the snowblower slow skill if it is active, rolls a percent crit, damages and
 * frosts the followed enemy, and then destroys the projectile whether or not the enemy still
 * exists.
 */
using UnityEngine;

public class ProjectileSnowblower : FollowingProjectile
{
    public double damage;

    protected override void OnHitEnemy()
    {
        if (enemyToFollow != null)
        {
            // tower snowblower
            if (TowerManager.Instance.skill1Snowblower.isActive)
            {
                enemyToFollow.doSlowSnowblowerSkill();
            }

            // damage
            int random = UnityEngine.Random.Range(0, 100);

            // The roll is 0..99, so a crit chance of 25 succeeds on 25 of 100 rolls; a crit
            // replaces the damage rather than multiplying it.
            if (random < TowerManager.Instance.getTowerCritChance(2))
            {
                damage = TowerManager.Instance.getTowerCritDmg(2);
                doCritParticles();
            }

            enemyToFollow.TakeDamage(damage, TowerType.Snowblower);

            enemyToFollow.frostEnemy(TowerType.Snowblower);
        }

        Destroy(gameObject);
    }
}
