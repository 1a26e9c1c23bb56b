/*
 * On impact, may stun the target with a treeSniper2 percent chance, separately rolls tower 12's
 * crit to replace the damage, deals it, then destroys the projectile.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileSharpshooter : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			int rand2 = Random.Range(0, 100);
			if(rand2 < GameManager.Instance.treeSniper2) { //can stun enemy
				enemyToFollow.doStunnedSniper();
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(12)) {
				damage = TowerManager.Instance.getTowerCritDmg(12);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.Sharpshooter);
		}
		
		Destroy(gameObject);
	}
}
