/*
 * On impact, rolls tower 17's crit to replace the damage, then deals the damage and applies frost
 * to the followed enemy before destroying the projectile.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileRocketTurret : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(17)) {
				damage = TowerManager.Instance.getTowerCritDmg(17);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.RocketTurret);
			enemyToFollow.frostEnemy(TowerType.RocketTurret);
		}
		
		Destroy(gameObject);
	}
}
