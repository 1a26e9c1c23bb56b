/*
 * On impact, may stun the target with a treeSniper2 percent chance, rolls tower 18's crit
 * independently, then deals damage and poisons with the same amount before destroying the
 * projectile.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileForestGuard : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			int rand2 = Random.Range(0, 100);
			if(rand2 < GameManager.Instance.treeSniper2) { //can stun enemy
				enemyToFollow.doStunnedSniper();
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(18)) {
				damage = TowerManager.Instance.getTowerCritDmg(18);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.ForestGuard);
			enemyToFollow.poisonEnemy(damage, TowerType.ForestGuard);
		}
		
		Destroy(gameObject);
	}
}
