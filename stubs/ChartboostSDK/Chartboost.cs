// Stands in for the Chartboost ad SDK: no ad is shown here. A rewarded video is ready once it has
// been cached for its location; showing it uses it up and reports at once to the game's callback
// that it was watched to the end.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public static readonly CBLocation MainMenu = new CBLocation("Main Menu");

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
		static bool autoCache;

		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		public static void cacheRewardedVideo(CBLocation location)
		{
			cached.Add(location);
		}

		public static void setAutoCacheAds(bool autoCacheAds)
		{
			autoCache = autoCacheAds;
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return cached.Contains(location);
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (!autoCache)
			{
				cached.Remove(location);
			}
			Console.WriteLine("[video ad] " + location + " watched");
			if (didCompleteRewardedVideo != null)
			{
				didCompleteRewardedVideo(location, 0);
			}
		}
	}
}
