/*
 * On hit, rolls a percent crit and damages the followed enemy. Only while skill2Turret is active
 * does it also spread that same damage as splash.
 */
using UnityEngine;

public class ProjectileTurret : FollowingProjectile
{
    public double damage;

    protected override void OnHitEnemy()
    {
        if (enemyToFollow != null)
        {
            // damage
            int random = UnityEngine.Random.Range(0, 100);

            if (random < TowerManager.Instance.getTowerCritChance(6))
            {
                damage = TowerManager.Instance.getTowerCritDmg(6);
                doCritParticles();
            }

            enemyToFollow.TakeDamage(damage, TowerType.Turret);

            // tower turret
            if (TowerManager.Instance.skill2Turret.isActive)
            {
                // Splash uses the value after the crit roll, so a crit raises the splash damage
                // too.
                enemyToFollow.damageEnemiesInSplashRange(damage, TowerType.Turret);
            }
        }

        Destroy(gameObject);
    }
}
