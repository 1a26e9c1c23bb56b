/*
 * Plays the game's one-shot sound effects and applies the saved music and sound-effect switches at
 * startup. Awake stores this component in the static Instance, so other code can call the play
 * methods through it. Start then turns the main camera's AudioSource (background music) and this
 * object's own AudioSource (effects) on or off from GameManager's flags. Each play method fires
 * its clip only while the effects source is enabled, so a muted player hears nothing.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager Instance;
	public Camera mainCamera;
	public AudioClip death;
	public AudioClip reward;
	public AudioClip chest;
	public AudioClip coin;
	public AudioClip boss;
	public AudioClip prestige;
	public AudioClip spawn;
	public AudioClip skill;
	public AudioClip hit;
	public AudioClip crit;

	// Use this for initialization
	void Awake () {
		// Last object to run Awake wins; Start and other callers rely on this being set first.
		Instance = this;
	}

	void Start(){
		// Only the value 1 turns music on; any other value, such as 0, disables the camera's
		// source.
		if (GameManager.Instance.bgMusicOn == 1){
			Instance.mainCamera.GetComponent<AudioSource>().enabled = true;
		}else{
			Instance.mainCamera.GetComponent<AudioSource>().enabled = false;
		}

		if (GameManager.Instance.soundEffectsOn == 1){
			Instance.gameObject.GetComponent<AudioSource>().enabled = true;
		}else{
			Instance.gameObject.GetComponent<AudioSource>().enabled = false;
		}
	}

	public void playDeath(){
		// The enabled flag set in Start is the mute switch; toggling it at runtime takes effect on
		// the next call.
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			// The volume scale of 5.0 is louder than the usual 1.0 used for most clips here.
			GetComponent<AudioSource>().PlayOneShot(death, 5.0f);
		}
	}

	public void playReward(){
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(reward, 1.0f);
		}
	}

	public void playChest(){
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(chest, 1.0f);
		}
	}

	public void playCoin(){
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(coin, 1.0f);
		}
	}

	public void playBoss(){
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			// Boss, hit and crit use half volume.
			GetComponent<AudioSource>().PlayOneShot(boss, 0.5f);
		}
	}

	public void playPrestige(){
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(prestige, 1.0f);
		}
	}

	public void playSpawn(){
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(spawn, 1.0f);
		}
	}

	public void playSkill(){
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(skill, 1.0f);
		}
	}

	public void playHit(){
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(hit, 0.5f);
		}
	}

	public void playCrit(){
		if (gameObject.GetComponent<AudioSource>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(crit, 0.5f);
		}
	}
}
