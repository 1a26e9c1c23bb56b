/*
 * On impact, may bleed the target, rolls tower 20's crit to replace the damage, multiplies it for
 * bosses, then deals it and poisons with that same amount before destroying the projectile.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileMageTower : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			float bossMult = 3 + (0.2f * GameManager.Instance.treeChaos1);
			int rand2 = Random.Range(0, 100);
			if(rand2 < GameManager.Instance.treeChaos2) { //can bleed enemy
				enemyToFollow.bleedEnemy(TowerType.MageTower);
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(20)) {
				damage = TowerManager.Instance.getTowerCritDmg(20);
				doCritParticles();
			}

			// Poison below also receives this multiplied value, so bosses take boosted poison as
			// well as boosted hit damage.
			if(enemyToFollow.type == EnemyType.Boss) {
				damage = damage * bossMult;
			}

			enemyToFollow.TakeDamage(damage, TowerType.MageTower);
			enemyToFollow.poisonEnemy(damage, TowerType.MageTower);
		}
		
		Destroy(gameObject);
	}
}
