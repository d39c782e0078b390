// Stand-in for the Chartboost SDK: a cached ad is ready at once and stays until shown; a show
// prints a line instead of displaying anything.
using System;
using System.Collections.Generic;

namespace ChartboostSDK {

	public enum CBLocation { GameScreen }

	public class Chartboost {
		static HashSet<CBLocation> interstitials = new HashSet<CBLocation> ();
		static HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation> ();

		public static void cacheInterstitial (CBLocation location) { interstitials.Add (location); }
		public static void cacheRewardedVideo (CBLocation location) { rewardedVideos.Add (location); }
		public static bool hasInterstitial (CBLocation location) { return interstitials.Contains (location); }
		public static bool hasRewardedVideo (CBLocation location) { return rewardedVideos.Contains (location); }
		public static void showInterstitial (CBLocation location) { Show (interstitials, "interstitial", location); }
		public static void showRewardedVideo (CBLocation location) { Show (rewardedVideos, "rewarded video", location); }

		static void Show (HashSet<CBLocation> cached, string kind, CBLocation location) {
			if (cached.Remove (location))
				Console.WriteLine ("Chartboost " + kind + " shown at " + location);
		}
	}
}
