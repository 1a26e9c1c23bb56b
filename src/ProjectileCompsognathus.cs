/*
 * On impact, may bleed the target, rolls tower 11's crit to replace the damage, multiplies it for
 * bosses, then deals it and poisons with that same final amount before destroying the projectile.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileCompsognathus : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			// With treeChaos1 at 5, bossMult is 3 + 1.0 = 4.0.
			float bossMult = 3 + (0.2f * GameManager.Instance.treeChaos1);
			int rand2 = Random.Range(0, 100);
			if(rand2 < GameManager.Instance.treeChaos2) { //can bleed enemy
				enemyToFollow.bleedEnemy(TowerType.Compsognathus);
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(11)) {
				damage = TowerManager.Instance.getTowerCritDmg(11);
				doCritParticles();
			}

			// Runs after the crit roll, so a crit on a boss is multiplied as well.
			if(enemyToFollow.type == EnemyType.Boss) {
				damage = damage * bossMult;
			}

			enemyToFollow.TakeDamage(damage, TowerType.Compsognathus);
			enemyToFollow.poisonEnemy(damage, TowerType.Compsognathus);
		}
		
		Destroy(gameObject);
	}
}
