// Stand-in for the Heyzap ads SDK: a fetched ad is ready at once and stays until shown; a show
// prints a line instead of displaying anything, then tells the display listener.
using System;
using System.Collections.Generic;

public class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	/// <summary>
	/// This only prints: options is ignored and no SDK is started, unlike the real start.
	/// </summary>
	public static void start (string publisher_id, int options) { Console.WriteLine ("Heyzap started for " + publisher_id); }
}

public abstract class HZAd<T> where T : HZAd<T>, new () {
	public delegate void AdDisplayListener (string adState, string adTag);
	static AdDisplayListener listener;
	static HashSet<string> ready = new HashSet<string> ();

	protected abstract string kind { get; }
	protected virtual string shownState { get { return "show"; } }

	static string Tag (string tag) { return string.IsNullOrEmpty (tag) ? "default" : tag; }

	public static void setDisplayListener (AdDisplayListener displayListener) { listener = displayListener; }
	public static void fetch (string tag) { ready.Add (Tag (tag)); }
	public static bool isAvailable (string tag) { return ready.Contains (Tag (tag)); }

	public static void show (string tag) {
		if (!ready.Remove (Tag (tag)))
			return;
		T ad = new T ();
		Console.WriteLine ("Heyzap " + ad.kind + " shown");
		if (listener != null)
			listener (ad.shownState, Tag (tag));
	}
}

public class HZInterstitialAd : HZAd<HZInterstitialAd> {
	protected override string kind { get { return "interstitial"; } }
}

public class HZVideoAd : HZAd<HZVideoAd> {
	protected override string kind { get { return "video"; } }
}

public class HZIncentivizedAd : HZAd<HZIncentivizedAd> {
	protected override string kind { get { return "incentivized video"; } }
	protected override string shownState { get { return "incentivized_result_complete"; } }
}
