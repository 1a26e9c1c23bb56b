/*
 * On hit, triggers the spider trap skill once, rolls a percent crit, and deals direct and poison
 * damage with the same value before destroying the projectile.
 */
using UnityEngine;

public class ProjectileSpider : FollowingProjectile
{
    public double damage;

    protected override void OnHitEnemy()
    {
        if (enemyToFollow != null)
        {
            // tower spider
            if (TowerManager.Instance.skill2Spider.isActive)
            {
                enemyToFollow.doTrappedSpiderSkill();
                // Clearing the flag here means the trap applies only to the first spider hit after
                // the skill is activated.
                TowerManager.Instance.skill2Spider.isActive = false;
            }
            // damage
            int random = UnityEngine.Random.Range(0, 100);

            if (random < TowerManager.Instance.getTowerCritChance(5))
            {
                damage = TowerManager.Instance.getTowerCritDmg(5);
                doCritParticles();
            }

            enemyToFollow.TakeDamage(damage, TowerType.Spider);

            enemyToFollow.poisonEnemy(damage, TowerType.Spider);
        }

        Destroy(gameObject);
    }
}
