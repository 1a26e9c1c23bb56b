// Stands in for the Unity Ads SDK: no ad is shown here. A rewarded video is always ready, and
// showing it reports at once to the game's callback that it was watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady(string placementId)
		{
			return true;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("[video ad] " + placementId + " watched");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
