/*
 * On impact, shows a fire splash effect while the Giant's first skill is active, rolls tower 4's
 * crit, then damages the target and enemies in splash range with the same amount.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileGiant : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			//instantiate particle
			if(TowerManager.Instance.skill1Giant.isActive) {
				GameObject particle = Instantiate(TowerManager.Instance.splashDmgFireParticles);
				// The effect sits at the enemy's x and z at a fixed height of 0.65 and is removed
				// after 3.5 seconds; splash damage below is applied whether or not the skill is
				// active.
				particle.transform.position = new Vector3 (enemyToFollow.transform.position.x, 0.65f, enemyToFollow.transform.position.z);
				Destroy(particle, 3.5f);
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(4)) {
				damage = TowerManager.Instance.getTowerCritDmg(4);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.Giant);
			enemyToFollow.damageEnemiesInSplashRange((damage), TowerType.Giant);
		}
		
		Destroy(gameObject);
	}
}
