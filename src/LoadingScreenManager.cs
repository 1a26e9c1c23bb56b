/*
 * Loads the Game scene in the background, showing progress as a percentage and a bar, then lets
 * the scene activate.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingScreenManager : MonoBehaviour
{
	public Text loadingText;
	public Slider progressBar;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (AsynchronousLoad ("Game"));
	}

	IEnumerator AsynchronousLoad (string scene)
	{
		// Waits one frame so the loading screen is drawn first.
		yield return null;

		AsyncOperation ao = SceneManager.LoadSceneAsync (scene);
		ao.allowSceneActivation = false;

		while (! ao.isDone)
		{
			// With activation held, progress stops at 0.9, so dividing by 0.9 rescales it to 0–1;
			// for example, 0.45 shows 50%.
			float progress = Mathf.Clamp01 (ao.progress / 0.9f);
			loadingText.text = "Loading: " + (progress * 100).ToString ("f0") + "%";
			progressBar.value = progress;

			if (ao.progress == 0.9f)
			{
				loadingText.text = "Ready to play!";
				progressBar.value = 1;
				ao.allowSceneActivation = true;
			}
			yield return null;
		}
	}
}
