// Stands in for the game engine's scene manager: scenes are the ones the host registered with
// Engine.AddScene, and a load completes at the end of a frame.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The progress stops at 0.9 while allowSceneActivation is false; once it is allowed, the
		/// scene replaces the current one and isDone turns true.
		/// </summary>
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			return Engine.loadAsync(sceneName);
		}

		public static void LoadScene(string sceneName)
		{
			Engine.loadAtFrameEnd(sceneName);
		}
	}
}
