/*
 * On impact, rolls tower 16's crit to replace the damage, deals it to the followed enemy, and
 * destroys the projectile whether or not that enemy still exists.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileFlamethrower : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(16)) {
				damage = TowerManager.Instance.getTowerCritDmg(16);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.Flamethrower);
		}
		
		Destroy(gameObject);
	}
}
