using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the living enemies. Each enemy registers itself in its Start and unregisters when it dies
/// or, as a boss, leaves the path. Also holds the effect prefabs that enemies instantiate.
/// </summary>
public class EnemyManager : MonoBehaviour
{
	public static EnemyManager Instance;

	/// <summary>
	/// The enemies still alive, in the order they registered. Towers take their targets from it,
	/// and WaveManager sends the boss only once it is empty.
	/// </summary>
	public List<Enemy> Enemies = new List<Enemy>();

	public GameObject frostedParticles;
	public GameObject poisonParticles;
	public GameObject bleedParticles;

	void Awake ()
	{
		Instance = this;
	}

	/// <summary>
	/// Adds the enemy and gives it its health bar.
	/// </summary>
	public void RegisterEnemy (Enemy enemy)
	{
		Enemies.Add (enemy);
		UIManager.Instance.CreateHealthBarForEnemy (enemy);
	}

	public void UnRegister (Enemy enemy)
	{
		Enemies.Remove (enemy);
	}

	/// <summary>
	/// The enemy's button hands the tapped enemy here. Nothing in the game says what a tap on an
	/// enemy does beyond that, so it does nothing.
	/// </summary>
	public void clickedEnemy (Enemy enemy)
	{
	}
}
