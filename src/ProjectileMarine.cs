/*
 * On impact, may stun the target with a treeSniper2 percent chance, then separately rolls tower
 * 7's crit to replace the damage, deals it, and destroys the projectile even if the target is
 * gone.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileMarine : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			int rand2 = Random.Range(0, 100);
			if(rand2 < GameManager.Instance.treeSniper2) { //can stun enemy
				enemyToFollow.doStunnedSniper();
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(7)) {
				damage = TowerManager.Instance.getTowerCritDmg(7);
				doCritParticles();
			}

			enemyToFollow.TakeDamage(damage, TowerType.Marine);
		}
		
		Destroy(gameObject);
	}
}
