/*
 * Moves one enemy along the shared waypoint path, sets its health and gold multiplier from its
 * type and the wave number, and applies tower damage, splash and timed status effects. Start
 * registers the enemy with EnemyManager, whose Enemies list the splash routine walks. Each status
 * setter except bleedEnemy resets its timer, raises a flag and calls updateEnemySpeed, which
 * rebuilds moveSpeed from saveMoveSpeed; Update advances every timer, clears expired flags and
 * recomputes speed. A lethal hit goes through Die, which credits stats, kills and gold,
 * unregisters the enemy, shrinks it and destroys it after 0.3 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy : MonoBehaviour
{

	public EnemyType type;
	/// <summary>
	/// Index of the waypoint being walked toward; once it equals WayPoints.Count, Update hands off
	/// to OnGotToLastWayPoint instead of moving.
	/// </summary>
	int wayPointIndex;
	float moveSpeed;
	/// <summary>
	/// Base speed captured at the end of Start, after the type speed and speed boost;
	/// updateEnemySpeed always restarts from it, so repeated slows never compound.
	/// </summary>
	float saveMoveSpeed;
	/// <summary>
	/// Set once in Start and also read by bleed ticks (1% per tick) and by EnemyHealthBar for the
	/// fill fraction.
	/// </summary>
	public double maxHealth;
	public double health;
	/// <summary>
	/// Passed to spawnCoinDrop on death; 1 for non-boss types and 6 to 15 for a boss, depending on
	/// the wave.
	/// </summary>
	int bossGoldMult;

	//Frost
	bool isFrosted;
	/// <summary>
	/// Overwritten by frostEnemy on every application, so this initial value only holds until the
	/// first frost.
	/// </summary>
	float timeStaysFrosted = 3.0f;
	float frostedTimer;
	/// <summary>
	/// Particle instance that Update keeps just above the enemy; destroyed when frost expires or
	/// the enemy dies.
	/// </summary>
	GameObject frostEffect;

	//Snow blower skill
	bool isSlowedSnowblowerSkill;
	float timeStaysSlowedSnowblowerSkill = 3.0f;
	float timerSnowblowerSkill;

	/// <summary>
	/// Shared by the snowblower, axe thrower and giant slows. The first active slow creates it and
	/// any slow that expires destroys it; while another slow is still active, the next frame sees
	/// it null and creates it again.
	/// </summary>
	GameObject slowEffect;

	//Axe thrower 2 skill
	bool isSlowedAxeThrowerSkill;
	float timeStaysSlowedAxeThrowerSkill = 3.0f;
	float timerAxeThrowerSkill;

	//Giant 2 skill
	bool isSlowedGiantSkill;
	float timeStaysSlowedGiantSkill = 3.0f;
	float timerGiantSkill;

	//Spider skill
	bool isTrappedSpiderSkill;
	float timeStaysTrappedSpiderSkill = 1.0f;
	float timerSpiderSkill;
	/// <summary>
	/// Shared the same way by the spider, ice giant, golem, ice rhino and sniper effects.
	/// </summary>
	GameObject stunEffect;

	//Ice Giant skill
	bool isStunnedIceGiantSkill;
	float timeStaysStunnedIceGiantSkill = 2.0f;
	float timerIceGiantSkill;

	//Golem skill
	bool isStunnedGolemSkill;
	float timeStaysStunnedGolemSkill = 0.4f;
	float timerGolemSkill;

	//Ice Rhino skill
	bool isFrozenIceRhinoSkill;
	float timeStaysFrozenIceRhinoSkill = 2.0f;
	float timerIceRhinoSkill;

	//Poison
	bool isPoisoned;
	float poisonedTimer;
	/// <summary>
	/// Damage per poison tick; poisonEnemy only replaces it with an equal or larger value, and
	/// expiry resets it to 0.
	/// </summary>
	double poisonDamage;
	/// <summary>
	/// Seconds since the last accepted poison application; poison ends when this reaches 3.
	/// </summary>
	float poisonElapsed;

	//Bleed
	bool isBleeding;
	float bleedTimer;
	/// <summary>
	/// Tower credited as attacker on each bleed tick, so a bleed kill counts for it.
	/// </summary>
	public TowerType bleedTower;

	//Sniper skill
	bool isStunnedSniper;
	float timeStaysStunnedSniper = 0.5f;
	float timerStunSniper;

	/// <summary>
	/// Last tower that dealt damage; it is set before health drops, so addKillsToAttacker credits
	/// the hit that caused the death.
	/// </summary>
	public TowerType attackerTower;
	public TowerType poisonerTower;
	/// <summary>
	/// Stops Die from running twice when several hits or ticks reach zero health before the object
	/// is gone.
	/// </summary>
	public bool isDead;

	// Use this for initialization
	void Start ()
	{
		// A Button on the same GameObject is required; a click forwards this enemy to
		// EnemyManager.clickedEnemy.
		Button button = gameObject.GetComponent<Button> ();
		button.onClick.AddListener (() => clickedThisEnemy ());

		if (type == EnemyType.Normal) {
			moveSpeed = 1f;
			maxHealth = GameManager.Instance.enemyBaseHp;
			bossGoldMult = 1;
		} else if (type == EnemyType.Slow) {
			moveSpeed = 0.66f;
			maxHealth = GameManager.Instance.enemyBaseHp * 1.50;
			bossGoldMult = 1;
		} else if (type == EnemyType.Fast) {
			moveSpeed = 1.33f;
			maxHealth = GameManager.Instance.enemyBaseHp * 0.75;
			bossGoldMult = 1;
		} else if (type == EnemyType.Boss) {
			moveSpeed = 0.85f;

			// Boss strength cycles every five waves on waveNumber % 10. For example, wave 13 gives
			// mod 3, so the boss gets 10x base health and 10x gold, while waves 5, 10 and 15 give
			// 15x.
			int mod = GameManager.Instance.waveNumber % 10;
			if (mod == 1 || mod == 6) {
				maxHealth = GameManager.Instance.enemyBaseHp * 6.0;
				bossGoldMult = 6;
			} else if (mod == 2 || mod == 7) {
				maxHealth = GameManager.Instance.enemyBaseHp * 8.0;
				bossGoldMult = 8;
			} else if (mod == 3 || mod == 8) {
				maxHealth = GameManager.Instance.enemyBaseHp * 10.0;
				bossGoldMult = 10;
			} else if (mod == 4 || mod == 9) {
				maxHealth = GameManager.Instance.enemyBaseHp * 12.0;
				bossGoldMult = 12;
			} else if (mod == 5 || mod == 0) {
				maxHealth = GameManager.Instance.enemyBaseHp * 15.0;
				bossGoldMult = 15;
			}
		}
		// Each bpDeceptionLevel removes 1% of health, and the result is rounded to a whole number
		// with System.Math's default round-half-to-even. For example, base 200 at level 10 gives
		// 180.
		maxHealth *= 1.0 - (0.01 * GameManager.Instance.bpDeceptionLevel);
		maxHealth = System.Math.Round (maxHealth, 0);
		health = maxHealth;
		// The speed boost is applied before saveMoveSpeed is taken, so it becomes part of the base
		// that every later slow scales from.
		if (GameManager.Instance.speedBoostOn == 1) {
			moveSpeed *= 2.25f;
		}
		saveMoveSpeed = moveSpeed;

		// Registration puts the enemy in EnemyManager.Enemies, which splash damage walks.
		EnemyManager.Instance.RegisterEnemy (this);
	}

	void clickedThisEnemy ()
	{
		EnemyManager.Instance.clickedEnemy (this);
	}

	public void TakeDamage (double amountOfDamage, TowerType tower)
	{
		// Each shaman's spirit level adds 5% to every skill bonus below; level 2 gives 1.1.
		float spiritMult=1f+(0.05f*GameManager.Instance.bpShamansSpiritLevel);

		// Bonuses add to one multiplier rather than multiplying each other. For example, with
		// spiritMult 1, the Knight skill plus Giant skill1 on a Giant hit gives 1 + 0.5 + 2.0 =
		// 3.5.
		float extraTowerMult=1f;
		// The Knight skill, Sharpshooter skill1 and MageTower skill1 raise hits from every tower
		// type, not only their own.
		if (TowerManager.Instance.skill1Knight.isActive) {
			extraTowerMult += (0.5f * spiritMult);
		}
		if (TowerManager.Instance.skill2Snowblower.isActive) {
			if (tower == TowerType.Snowblower) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.IceGiant) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.Cyclops) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.RocketTurret) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.IceRhino) {
				extraTowerMult += (0.5f * spiritMult);
			}
		}
		if (TowerManager.Instance.skill1AxeThrower.isActive) {
			if (tower == TowerType.AxeThrower) {
				extraTowerMult += (1.0f * spiritMult);
			} 
		}
		if (TowerManager.Instance.skill1Giant.isActive) {
			if (tower == TowerType.Giant) {
				extraTowerMult += (2.0f * spiritMult);
			} 
		}
		if (TowerManager.Instance.skill1Marine.isActive) {
			if (tower == TowerType.Marine) {
				extraTowerMult += (1.0f * spiritMult);
			} 
		}
		if (TowerManager.Instance.skill2IceGiant.isActive) {
			if (tower == TowerType.IceGiant) {
				extraTowerMult += (1.0f * spiritMult);
			} 
		}
		if (TowerManager.Instance.skill2Golem.isActive) {
			if (tower == TowerType.Giant) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.Golem) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.Tank) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.IceRhino) {
				extraTowerMult += (0.5f * spiritMult);
			}
		}
		if (TowerManager.Instance.skill2Compsognathus.isActive) {
			if (tower == TowerType.Compsognathus) {
				// This bonus needs both the skill and a Compsognathus hit, and it only applies
				// against bosses.
				if(type == EnemyType.Boss){
					extraTowerMult += (1.0f * spiritMult);
				}
			} 
		}
		if (TowerManager.Instance.skill1Sharpshooter.isActive) {
			extraTowerMult += (1.0f * spiritMult);
		}
		if (TowerManager.Instance.skill1DragonBoar.isActive) {
			if (tower == TowerType.Spider) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.Compsognathus) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.DragonBoar) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.Tank) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.ForestGuard) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.MageTower) {
				extraTowerMult += (0.5f * spiritMult);
			}
		}
		// Cyclops skill1 boosts any tower's damage, but only against bosses.
		if (TowerManager.Instance.skill1Cyclops.isActive) {
			if(type == EnemyType.Boss){
				extraTowerMult += (0.5f * spiritMult);
			}
		}
		if (TowerManager.Instance.skill2Cyclops.isActive) {
			if (tower == TowerType.AxeThrower) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.Golem) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.Cyclops) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.Flamethrower) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.RocketTurret) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.ForestGuard) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.MageTower) {
				extraTowerMult += (0.5f * spiritMult);
			}
		}
		if (TowerManager.Instance.skill1Flamethrower.isActive) {
			if (tower == TowerType.Turret) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.Sharpshooter) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.DragonBoar) {
				extraTowerMult += (0.5f * spiritMult);
			} else if (tower == TowerType.Flamethrower) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.RocketTurret) {
				extraTowerMult += (0.5f * spiritMult);
			}else if (tower == TowerType.ForestGuard) {
				extraTowerMult += (0.5f * spiritMult);
			}
		}
		if (TowerManager.Instance.skill2RocketTurret.isActive) {
			if (tower == TowerType.RocketTurret) {
				extraTowerMult += (1.0f * spiritMult);
			}
		}
		if (TowerManager.Instance.skill1MageTower.isActive) {
				extraTowerMult += (2.5f * spiritMult);
		}

		// Bosses take 5% more damage per treeSupport7 level, multiplied with the tower bonus. For
		// example, 100 damage with an extraTowerMult of 1.5 and treeSupport7 at 2 gives 100 × 1.1
		// × 1.5 = 165.
		float extraBossMult=1f;
		if (type == EnemyType.Boss) {
			extraBossMult +=(0.05f*GameManager.Instance.treeSupport7);
		}
		amountOfDamage *= extraBossMult * extraTowerMult;

		// Damage is rounded to a whole number, so a result below 0.5 does nothing.
		amountOfDamage = System.Math.Round (amountOfDamage, 0);
		attackerTower = tower;
		health -= amountOfDamage;
		if (health <= 0 && isDead == false) {
			Destroy (frostEffect);
			Destroy (slowEffect);
			Destroy (stunEffect);
			isDead = true;
			Die ();
		}
	}

	/// <summary>
	/// Fume damage skips every multiplier and the rounding step; it only records the attacker and
	/// checks for death.
	/// </summary>
	public void TakeFumesDmg (double amountOfDamage, TowerType tower)
	{
		attackerTower = tower;
		health -= amountOfDamage;
		if (health <= 0 && isDead == false) {
			Destroy (frostEffect);
			Destroy (slowEffect);
			Destroy (stunEffect);
			isDead = true;
			Die ();
		}
	}

	/// <summary>
	/// Deals a share of amountOfDamage to every other registered enemy within splashRange of this
	/// one. The default is 1.5 units at 50%, adjusted by Giant, Tank and tree bonuses. The damage
	/// goes through TakeDamage, so the tower multipliers apply again to the splashed amount.
	/// </summary>
	public void damageEnemiesInSplashRange (double amountOfDamage, TowerType tower)
	{
		float splashRange = 1.5f;
		double splashDmgMult = 0.5;

		float spiritMult=1f+(0.05f*GameManager.Instance.bpShamansSpiritLevel);

		if (TowerManager.Instance.skill1Giant.isActive) {
			if (tower == TowerType.Giant) {
				splashRange += (1.0f*spiritMult);
			} 
		}
		if (TowerManager.Instance.skill1Tank.isActive) {
			if (tower == TowerType.Tank) {
				// Tank skill1 replaces the 50% share rather than adding to it. With spiritMult 1
				// the share becomes 100%, and treeSplash1 then adds 5% per level.
				splashDmgMult = (1.0f*spiritMult);
			} 
		}
		if (TowerManager.Instance.skill2Tank.isActive) {
			if (tower == TowerType.Tank) {
				splashRange += (1.0f*spiritMult);
			} 
		}
		splashDmgMult+=(0.05*GameManager.Instance.treeSplash1);
		splashRange+=(0.05f*GameManager.Instance.treeSplash2);

		// The loop runs backward so that the remaining indices stay valid should Die, through
		// UnRegister, shrink Enemies during the loop.
		for (int i = EnemyManager.Instance.Enemies.Count - 1; i >= 0; i--) {
			Enemy e = EnemyManager.Instance.Enemies [i];
			if (e != null && e != this && Vector3.Distance (transform.position, e.transform.position) < splashRange) {
				e.TakeDamage (amountOfDamage * splashDmgMult, tower);
			}
			// Unlike the damage check above, the Giant slow and Ice Rhino freeze have no e != this
			// test, so the enemy at the centre of the splash is affected too.
			if (TowerManager.Instance.skill2Giant.isActive) {
				if (tower == TowerType.Giant) {
					if (e != null && Vector3.Distance (transform.position, e.transform.position) < splashRange) {
						e.doSlowGiantSkill ();
					}
				}
			}
			if (TowerManager.Instance.skill1IceRhino.isActive) {
				if (tower == TowerType.IceRhino) {
					if (e != null && Vector3.Distance (transform.position, e.transform.position) < splashRange) {
						e.doFrozenIceRhinoSkill ();
					}
				}
			}
		}
		// Giant skill1 and Ice Rhino skill1 are used up by a single splash from their tower: they
		// are switched off once the loop finishes.
		if (TowerManager.Instance.skill1Giant.isActive) {
			if (tower == TowerType.Giant) {
				TowerManager.Instance.skill1Giant.isActive = false;
			}
		}
		if (TowerManager.Instance.skill1IceRhino.isActive) {
			if (tower == TowerType.IceRhino) {
				TowerManager.Instance.skill1IceRhino.isActive = false;
			}
		}
	}

	void Die ()
	{
		if (gameObject != null) {
			// A boss kill credits 5 + bpFearTacticsLevel kills and immediately advances the wave.
			// A normal kill credits one kill only while playedWaveOnce is false.
			SoundManager.Instance.playDeath ();
			if (type == EnemyType.Boss) {//type==EnemyType.Boss to check if type is a boss
				GameManager.Instance.achBossesKilled++;
				if (GameManager.Instance.mission1Title == "bosses") {
					GameManager.Instance.mission1Value1 += 1;
				}
				addKillsToAttacker(5 + GameManager.Instance.bpFearTacticsLevel);
				GameManager.Instance.updateForNextWave();
				WaveManager.Instance.needNewWave = true;
			} else {
				GameManager.Instance.achEnemiesKilled++;
				if (GameManager.Instance.mission1Title == "enemies") {
					GameManager.Instance.mission1Value1 += 1;
				}
				if (GameManager.Instance.mission5Title == "enemies") {
					GameManager.Instance.mission5Value1++;
				}
				if (PlayManager.Instance.playedWaveOnce == false) {
					addKillsToAttacker(1);
				}
			}
			// Gold is dropped before UnRegister, while the transform is still in place.
			DropGold ();
			EnemyManager.Instance.UnRegister (this);
			// The collider is disabled so the dying enemy can no longer be clicked or hit. The
			// negative AutoScaler shrinks it, and disabling this component stops Update during the
			// 0.3 s before it is destroyed.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.AddComponent<AutoScaler> ().scaleSpeed = -2;
			this.enabled = false;
			Destroy (gameObject, 0.3f);
		}
	}

	void Update ()
	{
		// Movement runs first; the effect particles are then repositioned to where the enemy
		// stands now.
		if (wayPointIndex < WayPointManager.Instance.WayPoints.Count) {
			UpdateMovement ();
		} else {
			OnGotToLastWayPoint ();
		}
		if (isDead) {
			Destroy (frostEffect);
			Destroy (slowEffect);
			Destroy (stunEffect);
		}
		if (frostEffect != null) {
			frostEffect.transform.position = gameObject.transform.position + new Vector3 (0, 0.25f, 0); 
		}
		if (slowEffect != null) {
			slowEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.6f, gameObject.transform.position.z);  
		}
		if (stunEffect != null) {
			stunEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.55f, gameObject.transform.position.z);  
		}
		if (isFrosted) {
			frostedTimer += Time.deltaTime;

			// The frost particles are created on the first frame of frost rather than in
			// frostEnemy, and never after death.
			if (isDead == false && frostEffect == null) {
				frostEffect = Instantiate (EnemyManager.Instance.frostedParticles);
				ParticleSystem psF = frostEffect.GetComponent<ParticleSystem> ();
				psF.transform.position = gameObject.transform.position + new Vector3 (0, 0.25f, 0); 
				psF.Play ();
			}

			// When frost expires, updateEnemySpeed removes only the frost factor; other active
			// effects keep their slowdown.
			if (frostedTimer >= timeStaysFrosted) {
				frostedTimer = 0f;
				isFrosted = false;
				Destroy (frostEffect);
				updateEnemySpeed ();
			}
		}
		// Poison ticks every poisonTickSecs seconds and ends 3 s after the last refresh. Example:
		// treePoison2 level 4 gives ticks every 0.8 s.
		if (isPoisoned) {
			poisonedTimer += Time.deltaTime;
			poisonElapsed += Time.deltaTime;

			float poisonTickSecs = 1f - (0.05f * GameManager.Instance.treePoison2);
			if (poisonedTimer >= poisonTickSecs) {
				// Poison ticks go through TakeDamage, so the tower skill and boss multipliers
				// apply to every tick.
				TakeDamage (poisonDamage, poisonerTower);
				poisonedTimer = 0f;
				GameObject poisonEffect = Instantiate (EnemyManager.Instance.poisonParticles);
				ParticleSystem ps = poisonEffect.GetComponent<ParticleSystem> ();
				ps.transform.position = gameObject.transform.position + new Vector3 (0, 0.5f, 0); 
				ps.Play ();
				Destroy (poisonEffect, 0.5f);
			}

			if (poisonElapsed >= 3f) {
				poisonedTimer = 0f;
				poisonDamage = 0;
				isPoisoned = false;
				updateEnemySpeed ();
			}
		}
		// Bleeding deals 1% of maxHealth each second, bypassing all multipliers, and nothing in
		// this class ends it before death. For example, maxHealth 1250 gives 12.5, which rounds
		// half-to-even to 12 per tick.
		if (isBleeding) {
			bleedTimer += Time.deltaTime;
			if (bleedTimer >= 1f) {
				bleedTimer = 0f;
				GameObject bleedEffect = Instantiate (EnemyManager.Instance.bleedParticles);
				ParticleSystem ps = bleedEffect.GetComponent<ParticleSystem> ();
				ps.transform.position = gameObject.transform.position + new Vector3 (0, 0.5f, 0); 
				ps.Play ();
				Destroy (bleedEffect, 0.25f);
				double bleedDmg = maxHealth*0.01;
				bleedDmg = System.Math.Round (bleedDmg, 0);
				attackerTower = bleedTower;
				health -= bleedDmg;
				if (health <= 0 && isDead == false) {
					Destroy (frostEffect);
					Destroy (slowEffect);
					Destroy (stunEffect);
					isDead = true;
					Die ();
				}
			}
		}
		// The timed slows and stuns below all follow the same pattern: add the frame time, create
		// the shared particle if it is missing, and at the duration clear the flag and recompute
		// speed.
		if (isSlowedSnowblowerSkill) {
			timerSnowblowerSkill += Time.deltaTime;

			if (isDead == false && slowEffect == null) {
				slowEffect = Instantiate (TowerManager.Instance.slowParticles);
				slowEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.6f, gameObject.transform.position.z);  
			}

			if (timerSnowblowerSkill >= timeStaysSlowedSnowblowerSkill) {
				timerSnowblowerSkill = 0f;
				isSlowedSnowblowerSkill = false;
				Destroy (slowEffect);
				updateEnemySpeed ();
			}	
		}
		if (isSlowedAxeThrowerSkill) {
			timerAxeThrowerSkill += Time.deltaTime;

			if (isDead == false && slowEffect == null) {
				slowEffect = Instantiate (TowerManager.Instance.slowParticles);
				slowEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.6f, gameObject.transform.position.z);  
			}

			if (timerAxeThrowerSkill >= timeStaysSlowedAxeThrowerSkill) {
				timerAxeThrowerSkill = 0f;
				isSlowedAxeThrowerSkill = false;
				Destroy (slowEffect);
				updateEnemySpeed ();
			}	
		}
		if (isSlowedGiantSkill) {
			timerGiantSkill += Time.deltaTime;

			if (isDead == false && slowEffect == null) {
				slowEffect = Instantiate (TowerManager.Instance.slowParticles);
				slowEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.6f, gameObject.transform.position.z);  
			}

			if (timerGiantSkill >= timeStaysSlowedGiantSkill) {
				timerGiantSkill = 0f;
				isSlowedGiantSkill = false;
				Destroy (slowEffect);
				updateEnemySpeed ();
			}	
		}
		if (isTrappedSpiderSkill) {
			timerSpiderSkill += Time.deltaTime;

			if (isDead == false && stunEffect == null) {
				stunEffect = Instantiate (TowerManager.Instance.stunParticles);
				stunEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.55f, gameObject.transform.position.z);  
			}

			if (timerSpiderSkill >= timeStaysTrappedSpiderSkill) {
				timerSpiderSkill = 0f;
				isTrappedSpiderSkill = false;
				Destroy (stunEffect);
				updateEnemySpeed ();
			}	
		}
		if (isStunnedIceGiantSkill) {
			timerIceGiantSkill += Time.deltaTime;

			if (isDead == false && stunEffect == null) {
				stunEffect = Instantiate (TowerManager.Instance.stunParticles);
				stunEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.55f, gameObject.transform.position.z);  
			}
	
			if (timerIceGiantSkill >= timeStaysStunnedIceGiantSkill) {
				timerIceGiantSkill = 0f;
				isStunnedIceGiantSkill = false;
				Destroy (stunEffect);
				updateEnemySpeed ();
			}	
		}
		if (isStunnedGolemSkill) {
			timerGolemSkill += Time.deltaTime;

			if (isDead == false && stunEffect == null) {
				stunEffect = Instantiate (TowerManager.Instance.stunParticles);
				stunEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.55f, gameObject.transform.position.z);  
			}

			if (timerGolemSkill >= timeStaysStunnedGolemSkill) {
				timerGolemSkill = 0f;
				isStunnedGolemSkill = false;
				Destroy (stunEffect);
				updateEnemySpeed ();
			}	
		}
		if (isFrozenIceRhinoSkill) {
			timerIceRhinoSkill += Time.deltaTime;

			if (isDead == false && stunEffect == null) {
				stunEffect = Instantiate (TowerManager.Instance.stunParticles);
				stunEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.55f, gameObject.transform.position.z);  
			}

			if (timerIceRhinoSkill >= timeStaysFrozenIceRhinoSkill) {
				timerIceRhinoSkill = 0f;
				isFrozenIceRhinoSkill = false;
				Destroy (stunEffect);
				updateEnemySpeed ();
			}	
		}
		if (isStunnedSniper) {
			timerStunSniper += Time.deltaTime;

			if (isDead == false && stunEffect == null) {
				stunEffect = Instantiate (TowerManager.Instance.stunParticles);
				stunEffect.transform.position = new Vector3 (gameObject.transform.position.x, 0.55f, gameObject.transform.position.z);  
			}

			if (timerStunSniper >= timeStaysStunnedSniper) {
				timerStunSniper = 0f;
				isStunnedSniper = false;
				Destroy (stunEffect);
				updateEnemySpeed ();
			}	
		}
	}

	void UpdateMovement ()
	{
		Vector3 targetLocation = WayPointManager.Instance.WayPoints [wayPointIndex].position;
		// When a stun has set moveSpeed to 0, the enemy stays in place but still turns toward the
		// waypoint.
		transform.position = Vector3.MoveTowards (transform.position, targetLocation, moveSpeed * Time.deltaTime);
		transform.localRotation = UtilityMethods.SmoothlyLook (transform, targetLocation);

		// The 0.1 threshold hands over to the next waypoint before the enemy exactly reaches the
		// current one.
		if (Vector3.Distance (transform.position, targetLocation) < 0.1f) {
			wayPointIndex++;
		}
	}


	void OnGotToLastWayPoint ()
	{
		// A non-boss that reaches the last waypoint jumps back to the first one and keeps its
		// health and effects. A boss is removed without going through Die, so it gives no gold or
		// kills, but it still requests a new wave.
		if (type != EnemyType.Boss) {
			transform.position = WayPointManager.Instance.WayPoints [0].position;
			wayPointIndex = 0;
		} else {
			Destroy (frostEffect);
			Destroy (slowEffect);
			Destroy (stunEffect);
			EnemyManager.Instance.UnRegister (this);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.AddComponent<AutoScaler> ().scaleSpeed = -2;
			this.enabled = false;
			Destroy (gameObject, 0.3f);
			WaveManager.Instance.needNewWave = true;
		}
	}

	public void frostEnemy (TowerType tower)
	{
		// Each treeFrost1 level adds 0.1 s to the frost. Resetting the timer means a new frost
		// restarts the full duration.
		timeStaysFrosted = 3.0f + (0.1f*GameManager.Instance.treeFrost1);
		frostedTimer = 0.0f;
		isFrosted = true;
		updateEnemySpeed ();
	}

	public void poisonEnemy (double poisonDmg, TowerType tower)
	{
		// The tick damage is 25% plus 5% per treePoison1 level of poisonDmg, and the Spider or
		// DragonBoar skill adds the full poisonDmg. For example, 40 at treePoison1 3 gives 16, or
		// 56 with Spider skill1.
		double newPoisonDmg = (0 + poisonDmg);

		float mod = (0.25f + (0.05f*GameManager.Instance.treePoison1));
		newPoisonDmg = poisonDmg * mod;	

		if (TowerManager.Instance.skill1Spider.isActive) {
			if (tower == TowerType.Spider) {
				newPoisonDmg += poisonDmg;
			}
		}
		if (TowerManager.Instance.skill2DragonBoar.isActive) {
			if (tower == TowerType.DragonBoar) {
				newPoisonDmg += poisonDmg;
			}
		}

		// A weaker poison is ignored entirely. A stronger or equal one takes over the credited
		// tower and restarts the 3 s window, but a tick already in progress keeps its timer, so
		// reapplying does not delay the next tick.
		if ((newPoisonDmg) >= (poisonDamage)) {
			poisonerTower = tower;
			poisonDamage = (newPoisonDmg);
			if ((isPoisoned == false) || (poisonedTimer == 0.0f)) {
				poisonedTimer = 0.0f;
			}
			poisonElapsed = 0.0f;
			isPoisoned = true;
		}
		updateEnemySpeed ();
	}

	public void bleedEnemy (TowerType tower)
	{
		// Bleed does not change speed, so unlike the other setters it does not call
		// updateEnemySpeed.
		bleedTower = tower;
		bleedTimer = 0.0f;
		isBleeding = true;
	}

	public void doSlowSnowblowerSkill ()
	{
		timerSnowblowerSkill = 0.0f;
		isSlowedSnowblowerSkill = true;
		updateEnemySpeed ();
	}

	public void doSlowAxeThrowerSkill ()
	{
		timerAxeThrowerSkill = 0.0f;
		isSlowedAxeThrowerSkill = true;
		updateEnemySpeed ();
	}

	public void doSlowGiantSkill ()
	{
		timerGiantSkill = 0.0f;
		isSlowedGiantSkill = true;
		updateEnemySpeed ();
	}

	public void doTrappedSpiderSkill ()
	{
		timerSpiderSkill = 0.0f;
		isTrappedSpiderSkill = true;
		updateEnemySpeed ();
	}

	public void doStunnedIceGiantSkill ()
	{
		timerIceGiantSkill = 0.0f;
		isStunnedIceGiantSkill = true;
		updateEnemySpeed ();
	}

	public void doStunnedGolemSkill ()
	{
		timerGolemSkill = 0.0f;
		isStunnedGolemSkill = true;
		updateEnemySpeed ();
	}

	public void doFrozenIceRhinoSkill ()
	{
		timerIceRhinoSkill = 0.0f;
		isFrozenIceRhinoSkill = true;
		updateEnemySpeed ();
	}

	public void doStunnedSniper ()
	{
		timerStunSniper = 0.0f;
		isStunnedSniper = true;
		updateEnemySpeed ();
	}

	/// <summary>
	/// Frost, poison and the axe slow multiply together. The snowblower and giant slows then
	/// overwrite the result with 25% of base, discarding those factors, and any stun sets speed to
	/// 0. For example, base 1 with treeFrost2 at 3 gives 0.60, then 0.48 with poison and 0.3168
	/// with the axe slow.
	/// </summary>
	void updateEnemySpeed ()
	{
		moveSpeed=saveMoveSpeed;
		if (isFrosted) {
			float frostMod = 0.66f - (0.02f*GameManager.Instance.treeFrost2);
			moveSpeed *= (frostMod);
		}
		if (isPoisoned) {
			moveSpeed *= (0.8f);
		}
		if (isSlowedAxeThrowerSkill) {
			moveSpeed *= 0.66f;
		}
		if (isSlowedSnowblowerSkill) {
			moveSpeed = (saveMoveSpeed*0.25f);
		}
		if (isSlowedGiantSkill) {
			moveSpeed = (saveMoveSpeed*0.25f);
		}
		if (isTrappedSpiderSkill) {
			moveSpeed = 0.0f;
		}
		if (isStunnedIceGiantSkill) {
			moveSpeed = 0.0f;
		}
		if (isStunnedGolemSkill) {
			moveSpeed = 0.0f;
		}
		if (isFrozenIceRhinoSkill) {
			moveSpeed = 0.0f;
		}
		if (isStunnedSniper) {
			moveSpeed = 0.0f;
		}
	}

	void DropGold ()
	{
		// The coin drop is placed at the enemy's position, with bossGoldMult as the multiplier.
		GameManager.Instance.spawnCoinDrop (this.gameObject.transform.position, bossGoldMult);
	}


	/// <summary>
	/// Each tower type is mapped to its slot number, 1 to 20, in TowerManager.addKillsToTowers; any
	/// other attackerTower value credits nothing.
	/// </summary>
	void addKillsToAttacker (int killAmt)
	{
		if (attackerTower == TowerType.Knight) {
			TowerManager.Instance.addKillsToTowers (1, killAmt);
		} else if (attackerTower == TowerType.Snowblower) {
			TowerManager.Instance.addKillsToTowers (2, killAmt);
		} else if (attackerTower == TowerType.AxeThrower) {
			TowerManager.Instance.addKillsToTowers (3, killAmt);
		} else if (attackerTower == TowerType.Giant) {
			TowerManager.Instance.addKillsToTowers (4, killAmt);
		} else if (attackerTower == TowerType.Spider) {
			TowerManager.Instance.addKillsToTowers (5, killAmt);
		} else if (attackerTower == TowerType.Turret) {
			TowerManager.Instance.addKillsToTowers (6, killAmt);
		} else if (attackerTower == TowerType.Marine) {
			TowerManager.Instance.addKillsToTowers (7, killAmt);
		} else if (attackerTower == TowerType.Minotaur) {
			TowerManager.Instance.addKillsToTowers (8, killAmt);
		} else if (attackerTower == TowerType.IceGiant) {
			TowerManager.Instance.addKillsToTowers (9, killAmt);
		} else if (attackerTower == TowerType.Golem) {
			TowerManager.Instance.addKillsToTowers (10, killAmt);
		} else if (attackerTower == TowerType.Compsognathus) {
			TowerManager.Instance.addKillsToTowers (11, killAmt);
		} else if (attackerTower == TowerType.Sharpshooter) {
			TowerManager.Instance.addKillsToTowers (12, killAmt);
		} else if (attackerTower == TowerType.DragonBoar) {
			TowerManager.Instance.addKillsToTowers (13, killAmt);
		} else if (attackerTower == TowerType.Cyclops) {
			TowerManager.Instance.addKillsToTowers (14, killAmt);
		}else if (attackerTower == TowerType.Tank) {
			TowerManager.Instance.addKillsToTowers (15, killAmt);
		}else if (attackerTower == TowerType.Flamethrower) {
			TowerManager.Instance.addKillsToTowers (16, killAmt);
		}else if (attackerTower == TowerType.RocketTurret) {
			TowerManager.Instance.addKillsToTowers (17, killAmt);
		}else if (attackerTower == TowerType.ForestGuard) {
			TowerManager.Instance.addKillsToTowers (18, killAmt);
		}else if (attackerTower == TowerType.IceRhino) {
			TowerManager.Instance.addKillsToTowers (19, killAmt);
		}else if (attackerTower == TowerType.MageTower) {
			TowerManager.Instance.addKillsToTowers (20, killAmt);
		}
	}
}
