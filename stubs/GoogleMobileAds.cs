// Stand-in for the Google Mobile Ads (AdMob) plug-in: a request loads at once; a show prints a
// line instead of displaying anything.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class InterstitialAd {
		string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }

		public void Show () {
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine ("AdMob interstitial shown for " + adUnitId);
		}
	}
}
