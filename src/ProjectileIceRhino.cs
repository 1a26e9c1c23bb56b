/*
 * On impact, rolls bleed and stun chances independently, shows a light splash effect while the Ice
 * Rhino's first skill is active, rolls tower 19's crit, multiplies damage for bosses, then deals
 * it, applies frost and splashes nearby enemies.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ProjectileIceRhino : FollowingProjectile {

	public double damage;

	protected override void OnHitEnemy(){
		if(enemyToFollow != null){
			float bossMult = 3 + (0.2f * GameManager.Instance.treeChaos1);
			int rand2 = Random.Range(0, 100);
			if(rand2 < GameManager.Instance.treeChaos2) { //can bleed enemy
				enemyToFollow.bleedEnemy(TowerType.IceRhino);
			}

			int rand4 = Random.Range(0, 100);
			if(rand4 < GameManager.Instance.treeSniper2) { //can stun enemy
				enemyToFollow.doStunnedSniper();
			}

			if(TowerManager.Instance.skill1IceRhino.isActive) {
				// Purely visual: the effect is placed at the enemy's x and z at height 0.65 and
				// removed after 2.5 seconds, while the splash damage below runs regardless of the
				// skill.
				GameObject particle = Instantiate(TowerManager.Instance.splashDmgLightParticles);
				particle.transform.position = new Vector3 (enemyToFollow.transform.position.x, 0.65f, enemyToFollow.transform.position.z);
				Destroy(particle, 2.5f);
			}

			int rand = Random.Range(0, 100);
			if(rand < TowerManager.Instance.getTowerCritChance(19)) {
				damage = TowerManager.Instance.getTowerCritDmg(19);
				doCritParticles();
			}

			// Applied after the crit roll, so with treeChaos1 at 0 a boss takes three times the
			// crit or base damage.
			if(enemyToFollow.type == EnemyType.Boss) {
				damage = damage * bossMult;
			}

			enemyToFollow.TakeDamage(damage, TowerType.IceRhino);
			enemyToFollow.frostEnemy(TowerType.IceRhino);
			// Splash uses the final damage, including any crit and boss multiplier.
			enemyToFollow.damageEnemiesInSplashRange((damage), TowerType.IceRhino);
		}
		
		Destroy(gameObject);
	}
}
