/*
 * On impact, rolls tower 1's crit to replace the damage, deals it to the followed enemy, then
 * destroys the projectile even if that enemy is gone.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileKnight : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			int rand = Random.Range(0, 100);

			if(rand < TowerManager.Instance.getTowerCritChance(1)) {
				damage = TowerManager.Instance.getTowerCritDmg(1);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.Knight);
		}
		
		Destroy(gameObject);
	}
}
