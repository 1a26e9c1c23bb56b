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
		Start();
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
	/// The program starts again on the same PlayerPrefs file.
	/// </summary>
	public static void Restart()
	{
		Engine.Reset();
		Start();
	}

	static void Start()
	{
		Host.Start();
		Engine.Frame();
	}

	public static void Wait(float seconds)
	{
		Host.Run("wait " + seconds);
	}

	public static void Tap(string line)
	{
		Host.Run("tap " + line);
	}
}
