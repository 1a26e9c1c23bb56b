/*
 * On impact, slows the target while the Axe Thrower's second skill is active, rolls tower 3's
 * crit, which replaces the damage, then deals it and destroys the projectile even if the target is
 * gone.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileAxeThrower : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			if(TowerManager.Instance.skill2AxeThrower.isActive) { //can slow enemy, check if skill is active
				enemyToFollow.doSlowAxeThrowerSkill();
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(3)) {
				damage = TowerManager.Instance.getTowerCritDmg(3);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.AxeThrower);
		}
		
		Destroy(gameObject);
	}
}
