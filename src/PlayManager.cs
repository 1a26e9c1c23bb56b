using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the parts of play that no other script starts: the time away and the clock check at the
/// start and on resume, the daily missions, the time played, mana coming back, the weather and the
/// end of a prestige.
/// </summary>
public class PlayManager : MonoBehaviour
{
	public static PlayManager Instance;

	/// <summary>
	/// Seconds between two mana refills before the Invigorate blueprint takes 0.5 s off a level; at
	/// its top level of 15 this leaves 2.5 s.
	/// </summary>
	const float manaRegenSecs = 10f;

	/// <summary>
	/// Seconds the white fade of a prestige lasts before the Game scene is loaded again.
	/// </summary>
	public const float prestigeFadeSecs = 4f;

	/// <summary>
	/// Set once the current wave's enemies are all gone; kills then no longer count for the towers
	/// until the next wave.
	/// </summary>
	public bool playedWaveOnce;
	public CoinDropManager coinPrefab;
	public GameObject whiteBg;
	public GameObject weather;

	/// <summary>
	/// 0 outside a prestige. doPrestige starts it, and it counts up until the fade is over.
	/// </summary>
	public float prestigeTimer;

	float secondTimer;
	float manaTimer;

	void Awake ()
	{
		Instance = this;
	}

	void Start ()
	{
		checkTimeAway ();
		updateWeather ();
	}

	void OnApplicationPause (bool paused)
	{
		if (!paused)
		{
			checkTimeAway ();
		}
	}

	void Update ()
	{
		secondTimer += Time.deltaTime;
		if (secondTimer >= 1f)
		{
			secondTimer -= 1f;
			GameManager.Instance.achTimePlayed++;
			// A new day, or a fresh install, brings six new missions.
			if (GameManager.Instance.missionOnDate != DateTime.Now.ToString ("yyyy/MM/dd"))
			{
				GameManager.Instance.setNewMissions ();
			}
		}

		manaTimer += Time.deltaTime;
		if (manaTimer >= manaRegenSecs - (0.5f * GameManager.Instance.bpInvigorateLevel))
		{
			manaTimer = 0f;
			TowerManager.Instance.refillMana (1);
		}

		// The prestige's new map, slots and cleared towers are applied by Start methods, so the
		// scene is loaded again once the fade is over.
		if (prestigeTimer > 0f)
		{
			prestigeTimer += Time.deltaTime;
			if (prestigeTimer >= prestigeFadeSecs)
			{
				prestigeTimer = 0f;
				SceneManager.LoadScene ("Game");
			}
		}
	}

	/// <summary>
	/// Counts the whole seconds since the saved time away, from which UIManager offers the offline
	/// reward. A clock set back before the time away or the last daily reward is punished instead.
	/// </summary>
	void checkTimeAway ()
	{
		DateTime now = DateTime.Now;
		DateTime awayTime = Convert.ToDateTime (GameManager.Instance.timeAwayTime);
		GameManager.Instance.timeAwaySecs = Math.Max (0, (int)now.Subtract (awayTime).TotalSeconds);
		if (now < awayTime || now < Convert.ToDateTime (GameManager.Instance.lastDailyDate))
		{
			GameManager.Instance.punishCheaters ();
		}
	}

	/// <summary>
	/// Shows the weather effect while it is switched on in the settings.
	/// </summary>
	public void updateWeather ()
	{
		weather.SetActive (GameManager.Instance.weatherEffectsOn == 1);
	}
}
