using UnityEngine;

/// <summary>
/// Base of the towers' projectiles: it homes in on its enemy at a steady speed and hits it on
/// arrival. If the enemy dies or is gone first, the projectile destroys itself without a hit.
/// </summary>
public abstract class FollowingProjectile : MonoBehaviour
{
	public Enemy enemyToFollow;

	/// <summary>
	/// Units per second.
	/// </summary>
	public float speed = 10f;

	public GameObject critParticles;

	/// <summary>
	/// Applies the hit; each subclass ends by destroying the projectile.
	/// </summary>
	protected abstract void OnHitEnemy ();

	void Update ()
	{
		if (enemyToFollow == null || enemyToFollow.isDead)
		{
			Destroy (gameObject);
			return;
		}
		Vector3 target = enemyToFollow.transform.position;
		transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
		if (transform.position == target)
		{
			SoundManager.Instance.playHit ();
			OnHitEnemy ();
		}
	}

	/// <summary>
	/// Called right after a crit roll: shows the crit effect and counts the crit for the
	/// achievement and for the daily crits mission.
	/// </summary>
	protected void doCritParticles ()
	{
		GameObject particles = Instantiate (critParticles);
		particles.transform.position = transform.position;
		particles.GetComponent<ParticleSystem> ().Play ();
		Destroy (particles, 0.5f);
		SoundManager.Instance.playCrit ();

		GameManager.Instance.achCritHits++;
		if (GameManager.Instance.mission1Title == "crits")
		{
			GameManager.Instance.mission1Value1++;
		}
	}
}
