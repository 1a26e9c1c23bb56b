/*
 * Mirrors four 0/1 settings flags held on GameManager into UI toggles, and flips those flags when
 * the do* handlers are called. refreshToggles runs on Start and on each OnEnable, so the toggles
 * match the stored values whenever the panel appears. Each handler then changes GameManager's flag
 * and the toggle, and for music and sound it also enables or disables the matching AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsManager : MonoBehaviour {
	public Toggle musicToggle, soundToggle, weatherToggle, speedToggle;

	/// <summary>
	/// False only while refreshToggles writes the isOn values; every do* handler checks it and does
	/// nothing during that window.
	/// </summary>
	private bool doUpdate;

	void Start () {
		refreshToggles ();
	}

	void OnEnable() {
		refreshToggles ();
	}

	void Update () {
	
	}

	void refreshToggles() {
		doUpdate = false;
		
		if (musicToggle != null) {
			// Any value other than 1, such as 0 or 2, is shown as off.
			if (GameManager.Instance.bgMusicOn == 1) {
				musicToggle.isOn = true;
			} else {
				musicToggle.isOn = false;
			}
		}

		if (soundToggle != null) {
			if (GameManager.Instance.soundEffectsOn == 1) {
				soundToggle.isOn = true;
			} else {
				soundToggle.isOn = false;
			}
		}

		if (weatherToggle != null) {
			if (GameManager.Instance.weatherEffectsOn == 1) {
				weatherToggle.isOn = true;
			} else {
				weatherToggle.isOn = false;
			}
		}

		if (speedToggle != null) {
			if (GameManager.Instance.speedBoostOn == 1) {
				speedToggle.isOn = true;
			} else {
				speedToggle.isOn = false;
			}
		}

		doUpdate = true;
	}

	public void doMusicToggle() {
		if (doUpdate) {
			// The new state comes from the stored flag, not from the toggle's isOn, and the toggle
			// is then set to agree with it.
			if (GameManager.Instance.bgMusicOn == 1) {
				musicToggle.isOn = false;
				GameManager.Instance.bgMusicOn = 0;
				SoundManager.Instance.mainCamera.GetComponent<AudioSource> ().enabled = false;
			} else {
				musicToggle.isOn = true;
				GameManager.Instance.bgMusicOn = 1;
				SoundManager.Instance.mainCamera.GetComponent<AudioSource> ().enabled = true;
			}
		}
	}

	public void doSoundToggle() {
		if (doUpdate) {
			if (GameManager.Instance.soundEffectsOn == 1) {
				soundToggle.isOn = false;
				GameManager.Instance.soundEffectsOn = 0;
				SoundManager.Instance.gameObject.GetComponent<AudioSource> ().enabled = false;
			} else {
				soundToggle.isOn = true;
				GameManager.Instance.soundEffectsOn = 1;
				SoundManager.Instance.gameObject.GetComponent<AudioSource> ().enabled = true;
			}
		}
	}

	public void doWeatherToggle() {
		if (doUpdate) {
			if (GameManager.Instance.weatherEffectsOn == 1) {
				weatherToggle.isOn = false;
				GameManager.Instance.weatherEffectsOn = 0;
			} else {
				weatherToggle.isOn = true;
				GameManager.Instance.weatherEffectsOn = 1;
			}
			// Runs after both branches, so the scene picks up the new weather setting whichever
			// way it changed.
			PlayManager.Instance.updateWeather ();
		}

	}

	public void doSpeedToggle() {
		if (doUpdate) {
			if (GameManager.Instance.speedBoostOn == 1) {
				speedToggle.isOn = false;
				GameManager.Instance.speedBoostOn = 0;
			} else {
				speedToggle.isOn = true;
				GameManager.Instance.speedBoostOn = 1;
			}
		}
	}
}
