/*
 * On impact, rolls tower 13's crit, which replaces the damage rather than scaling it, then deals
 * the damage and poisons the target with that same amount before destroying the projectile.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileDragonBoar : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			int rand = Random.Range(0, 100);

			if(rand < TowerManager.Instance.getTowerCritChance(13)) {
				damage = TowerManager.Instance.getTowerCritDmg(13);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.DragonBoar);
			enemyToFollow.poisonEnemy(damage, TowerType.DragonBoar);
		}
		
		Destroy(gameObject);
	}
}
