/*
 * On impact, stuns the target while the Golem's first skill is active, rolls tower 10's crit, then
 * damages the target and enemies in splash range with the same amount before destroying the
 * projectile.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileGolem : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			if(TowerManager.Instance.skill1Golem.isActive) {
				enemyToFollow.doStunnedGolemSkill();
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(10)) {
				damage = TowerManager.Instance.getTowerCritDmg(10);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.Golem);
			enemyToFollow.damageEnemiesInSplashRange((damage), TowerType.Golem);
		}
		
		Destroy(gameObject);
	}
}
