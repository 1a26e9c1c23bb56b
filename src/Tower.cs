using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the twenty towers. While the tower stands (is active) it attacks every
/// getTowerSpeed(towerNum) seconds: it picks its targets among the living enemies in range, then
/// the subclass fires at them in AttackEnemy.
/// </summary>
public class Tower : MonoBehaviour
{
	/// <summary>
	/// 1 to 20 in TowerType order, the number the tower's stats are read under.
	/// </summary>
	public int towerNum;

	/// <summary>
	/// Where the tower's projectiles start.
	/// </summary>
	public Transform towerPieceToAttack;

	protected Enemy targetEnemy;
	protected Enemy targetEnemy2;
	protected Enemy targetEnemy3;

	float attackTimer;

	void Update ()
	{
		// The timer keeps counting while no enemy is in range, so the tower fires as soon as one
		// comes near.
		attackTimer += Time.deltaTime;
		if (attackTimer >= getAttackInterval ())
		{
			findTargets ();
			if (targetEnemy != null)
			{
				attackTimer = 0f;
				AttackEnemy ();
			}
		}
	}

	protected virtual void AttackEnemy ()
	{
	}

	/// <summary>
	/// Seconds between two attacks. The Turret's first skill and the Flamethrower's and Rocket
	/// Turret's second skills raise attack speed by 100% times the Shaman's Spirit bonus, so at
	/// level 0 the tower attacks twice as often.
	/// </summary>
	float getAttackInterval ()
	{
		float interval = TowerManager.Instance.getTowerSpeed (towerNum);
		float spiritMult = 1f + (0.05f * GameManager.Instance.bpShamansSpiritLevel);
		if ((towerNum == 6 && TowerManager.Instance.skill1Turret.isActive) || (towerNum == 16 && TowerManager.Instance.skill2Flamethrower.isActive) || (towerNum == 17 && TowerManager.Instance.skill2RocketTurret.isActive))
		{
			interval /= 1f + (1f * spiritMult);
		}
		return interval;
	}

	/// <summary>
	/// The first living enemy in range is the target. Multi towers also take the second, and the
	/// third with a chance of 2% per Triple Bolt (treeMulti2) level.
	/// </summary>
	void findTargets ()
	{
		float range = TowerManager.Instance.getTowerRange (towerNum);
		List<Enemy> inRange = EnemyManager.Instance.Enemies.FindAll (e => e != null && !e.isDead && Vector3.Distance (transform.position, e.transform.position) <= range);

		targetEnemy = inRange.Count > 0 ? inRange [0] : null;
		targetEnemy2 = null;
		targetEnemy3 = null;
		if (TowerManager.Instance.getTowerTypes (towerNum).Contains ("Multi"))
		{
			targetEnemy2 = inRange.Count > 1 ? inRange [1] : null;
			if (inRange.Count > 2 && Random.Range (0f, 100f) < 2f * GameManager.Instance.treeMulti2)
			{
				targetEnemy3 = inRange [2];
			}
		}
	}
}
