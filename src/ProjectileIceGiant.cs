/*
 * On impact, stuns the target through the Ice Giant's first skill, rolls tower 9's crit, then
 * deals damage and applies frost before destroying the projectile.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileIceGiant : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			if(TowerManager.Instance.skill1IceGiant.isActive) { //stun enemy once while skill is active
				enemyToFollow.doStunnedIceGiantSkill();
				// Clearing the flag means only the first hit after activation stuns; later hits
				// skip this branch until the skill is set active again.
				TowerManager.Instance.skill1IceGiant.isActive = false;
			}
			
			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(9)) {
				damage = TowerManager.Instance.getTowerCritDmg(9);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.IceGiant);
			enemyToFollow.frostEnemy(TowerType.IceGiant);
		}
		
		Destroy(gameObject);
	}
}
