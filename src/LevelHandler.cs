using UnityEngine;
using GoogleMobileAds.Api;

public class LevelHandler : MonoBehaviour {

	public static string AdMobInterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";

	private InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		RequestInterstitial ();
	}

	void RequestInterstitial () {
		interstitial = new InterstitialAd (AdMobInterstitialId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	// MultiAds sends this for its AdMob interstitial slot.
	void calling_admob () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			RequestInterstitial ();
		}
	}
}
