/*
 * On impact, may bleed the target, rolls tower 8's crit to replace the damage, multiplies it for
 * bosses, deals it, then destroys the projectile.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileMinotaur : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			// The multiplier grows by 0.2 per treeChaos1 point: treeChaos1 at 10 gives 3 + 2.0 =
			// 5.0.
			float bossMult = 3 + (0.2f * GameManager.Instance.treeChaos1);
			int rand2 = Random.Range(0, 100);
			if(rand2 < GameManager.Instance.treeChaos2) { //can bleed enemy
				enemyToFollow.bleedEnemy(TowerType.Minotaur);
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(8)) {
				damage = TowerManager.Instance.getTowerCritDmg(8);
				doCritParticles();
			}

			if(enemyToFollow.type == EnemyType.Boss) {
				damage = damage * bossMult;
			}
			
			enemyToFollow.TakeDamage(damage, TowerType.Minotaur);
		}
		
		Destroy(gameObject);
	}
}
