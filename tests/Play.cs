using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example as a player would, on a PlayerPrefs file of the test's own.
/// </summary>
static class Play
{
	/// <summary>
	/// A fresh install: a new PlayerPrefs file, holding only what the test puts in it first.
	/// </summary>
	public static void Fresh(Action savedBefore = null)
	{
		Engine.Reset();
		Engine.prefsPath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
		if (savedBefore != null)
		{
			savedBefore();
		}
		Host.Start();
	}

	/// <summary>
	/// A fresh install past the tutorial, so that the waves run.
	/// </summary>
	public static void Playing(Action savedBefore = null)
	{
		Fresh(() =>
		{
			PlayerPrefs.SetInt("First Play", 0);
			if (savedBefore != null)
			{
				savedBefore();
			}
		});
	}

	/// <summary>
	/// A game past the tutorial whose waves are held back, so that the test places its own
	/// enemies, with today's missions already rolled.
	/// </summary>
	public static void Field(Action savedBefore = null)
	{
		Playing(() =>
		{
			PlayerPrefs.SetString("Mission On Date", DateTime.Now.ToString("yyyy/MM/dd"));
			if (savedBefore != null)
			{
				savedBefore();
			}
		});
		WaveManager.Instance.enabled = false;
	}

	/// <summary>
	/// The program starts again on the same PlayerPrefs file.
	/// </summary>
	public static void Restart()
	{
		Engine.Reset();
		Host.Start();
	}

	public static void Wait(float seconds)
	{
		Host.Run("wait " + seconds);
	}

	public static void Tap(string line)
	{
		Host.Run("tap " + line);
	}

	/// <summary>
	/// The player builds tower towerNum on the slot, as the build buttons have it.
	/// </summary>
	public static void Build(int towerNum, string slot)
	{
		Tap("TowerManager.doButtonClicked " + towerNum);
		Tap("TowerManager.slotClicked " + slot);
		Tap("TowerManager.confirmPlacementClicked");
	}

	/// <summary>
	/// The scripts of this type on active objects: copies made in play, not their prefabs.
	/// </summary>
	public static System.Collections.Generic.List<T> Live<T>() where T : MonoBehaviour
	{
		return Engine.FindAll(typeof(T)).FindAll(b => b.gameObject.activeInHierarchy).ConvertAll(b => (T)b);
	}

	/// <summary>
	/// An enemy of the first pool, placed where the test says.
	/// </summary>
	public static Enemy Enemy(float x, float z)
	{
		Enemy enemy = UnityEngine.Object.Instantiate(WaveManager.Instance.enemiesWave1[0], new Vector3(x, 0, z), Quaternion.identity).GetComponent<Enemy>();
		Engine.Frame();
		return enemy;
	}
}
