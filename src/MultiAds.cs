/*
 * Rotates ad requests across Heyzap, Chartboost and AdMob, and logs ad events to Google Analytics.
 * IntitializeAds starts Heyzap, prefetches ads and registers display listeners that log to the
 * analytics object. ShowAds then picks either a video or an interstitial using static counters.
 * When a network has nothing ready, the counters advance to the next network. All state is static,
 * so every caller shares one rotation.
 */
using UnityEngine;
using ChartboostSDK;


public class MultiAds : MonoBehaviour
{
    public static string HeyzapPublisherId = "YOUR_HEYZAP_PUBLISHER_ID";

    static GoogleAnalyticsV3 googleAnalytics;
 
    /// <summary>
    /// Modulus for the interstitial rotation: remainders 0, 1 and 2 select Heyzap, Chartboost and
    /// AdMob.
    /// </summary>
    static long adNetworksCount = 3;
    static long VideoAdNetworksCount = 3;

    /// <summary>
    /// ShowAds calls; with VideoAdsShownCount and InterstitialAdsShownCount, these counters only
    /// ever grow and pick the next network.
    /// </summary>
    static long AdsShownCount = 0;
    static long InterstitialAdsShownCount = 0;
    static long VideoAdsShownCount = 0;

    static HZInterstitialAd.AdDisplayListener interstitialListener;
    static HZVideoAd.AdDisplayListener videoListener;
    static HZIncentivizedAd.AdDisplayListener incentivizedListener;

    // Use this for initialization
    public static void IntitializeAds() {

        // Heyzap is started before CacheAds fetches from it.
        HeyzapAds.start(HeyzapPublisherId, HeyzapAds.FLAG_NO_OPTIONS);

        CacheAds();

        // The listeners read googleAnalytics when they fire, which can be before the first ShowAds.
        googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();
        // Each state is logged with the ad tag appended to the event name; "hide" and "available"
        // are matched but log nothing.
        HZInterstitialAd.AdDisplayListener adListener = delegate(string adState, string adTag)
        {
            if (adState.Equals("show")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Interstitial_show_" + adTag, 1);
            }
            
            if (adState.Equals("hide")) {
            }
            
            if (adState.Equals("click")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Interstitial_click_" + adTag, 1);
            }
            
            if (adState.Equals("failed")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Interstitial_failed_" + adTag, 1);
            }
            
            if (adState.Equals("available")) {
            }
            
            if (adState.Equals("fetch_failed")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Interstitial_fetch_failed_" + adTag, 1);
            }
            
            if (adState.Equals("audio_starting")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Interstitial_audio_starting_" + adTag, 1);
            }
            
            if (adState.Equals("audio_finished")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Interstitial_audio_finished_" + adTag, 1);
            }
        };
        HZInterstitialAd.setDisplayListener (adListener);

        HZVideoAd.AdDisplayListener videoAdListener = delegate(string adState, string adTag)
        {
            if (adState.Equals("show")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Video_show_" + adTag, 1);
            }
            
            if (adState.Equals("hide")) {
            }
            
            if (adState.Equals("click")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Video_click_" + adTag, 1);
            }
            
            if (adState.Equals("failed")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Video_failed_" + adTag, 1);
            }
            
            if (adState.Equals("available")) {
            }
            
            if (adState.Equals("fetch_failed")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Video_fetch_failed_" + adTag, 1);
            }
            
            if (adState.Equals("audio_starting")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Video_audio_starting_" + adTag, 1);
            }
            
            if (adState.Equals("audio_finished")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_Video_audio_finished_" + adTag, 1);
            }
        };
        HZVideoAd.setDisplayListener (videoAdListener);

        // Only the complete and incomplete results of a rewarded video are logged.
        HZIncentivizedAd.AdDisplayListener incentivizedAdListener = delegate(string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_incentivized_result_complete_" + adTag, 1);
            }if (adState.Equals("incentivized_result_incomplete")) {
                googleAnalytics.LogEvent("MyScene", "Network-Ads", "Hezap_incentivized_result_incomplete_" + adTag, 1);
            }
        };
        HZIncentivizedAd.setDisplayListener (incentivizedAdListener);
    }

    /// <summary>
    /// Prefetches the "default" Heyzap placements and the GameScreen Chartboost placements; only a
    /// UnityException is caught and printed, and any other exception reaches the caller.
    /// </summary>
    public static void CacheAds() {
        try {
            HZInterstitialAd.fetch ("default");
            HZVideoAd.fetch ("default");
            HZIncentivizedAd.fetch ("default");

            Chartboost.cacheInterstitial(CBLocation.GameScreen);
            Chartboost.cacheRewardedVideo(CBLocation.GameScreen);

        }
        catch (UnityException e)
        {
            print(e.Message);
            print(e.InnerException);
        }
    }

    /// <summary>
    /// Example: with the counter at 4, 4 % 3 = 1 selects Chartboost. If none is cached, the counter
    /// is already 5, so the recursive call takes slot 2 and sends the request to AdMob. Slot 2
    /// returns without a check, so the cascade takes at most three calls.
    /// </summary>
    public static void ShowAdsInterstitial(string tag ,int turns)
    {
        if (InterstitialAdsShownCount % adNetworksCount == 0)
        {
        
            // The count is raised before the availability check; otherwise the recursive fallback
            // would land on the same slot again and never stop.
            InterstitialAdsShownCount = InterstitialAdsShownCount + 1;
            
            if (HZInterstitialAd.isAvailable(tag))
            {
                
       
                googleAnalytics.LogEvent("MyScene", "Shown", "Hezap_Interstitial", 1);
                HZInterstitialAd.show (tag);
                return;
            }
            else
            {
                ShowAdsInterstitial(tag, turns);
                return;
            }
        }

        

        if (InterstitialAdsShownCount % adNetworksCount == 1)
        {
            InterstitialAdsShownCount = InterstitialAdsShownCount + 1;

            if (Chartboost.hasInterstitial(CBLocation.GameScreen))
            {
                
             

                googleAnalytics.LogEvent("MyScene", "Shown", "ChartBoost_Interstital_GameScreen", 1);
                Chartboost.showInterstitial(CBLocation.GameScreen);
                return;
            }
                else
            {
                ShowAdsInterstitial(tag, turns);
                return;
            }



        }

        if (InterstitialAdsShownCount % adNetworksCount == 2)
        {
            
                googleAnalytics.LogEvent("MyScene", "Shown", "AdMob_Interstital", 1);
                // AdMob is shown indirectly, by sending "calling_admob" to the object named
                // LevelHandler; that object must exist or Find returns null.
                GameObject.Find("LevelHandler").SendMessage("calling_admob");


            InterstitialAdsShownCount = InterstitialAdsShownCount + 1;
            return;
  
        }
        

        

    }
    /// <summary>
    /// A video is tried on every VideoTurns-th call, and the interstitial rotation covers the rest
    /// and any video that could not be shown. A VideoTurns of zero makes the modulus throw.
    /// Example: with VideoTurns = 3, calls 0, 3 and 6 try a video first.
    /// </summary>
    public static void ShowAds (string tag, int VideoTurns)
    { tag = string.Empty;
        googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();

        bool success = false;
        if (AdsShownCount % VideoTurns == 0)
        {
            success = ShowVideoAds(tag);
        } 
 		// Also reached when the video rotation found nothing ready, so one call can advance both
 		// counters.
 		if (! success) {
            ShowAdsInterstitial(tag, VideoTurns);
        }
 
        // Raised once per call whatever was shown.
        AdsShownCount = AdsShownCount + 1;
    }


    /// <summary>
    /// Returns true only when a video was actually shown. Slots 0 and 1 fall through to the next
    /// slot when nothing is ready. Slot 2 returns false instead of wrapping, so a call starting at
    /// slot 1 never retries Heyzap incentivized.
    /// </summary>
    private static bool ShowVideoAds(string tag)
    {
        tag = string.Empty;
        googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();

        bool success = false;

        if (VideoAdsShownCount % VideoAdNetworksCount == 0)
        {
            VideoAdsShownCount += 1;

            if (HZIncentivizedAd.isAvailable (tag)) {
                
                googleAnalytics.LogEvent ("MyScene", "Shown", "Hezap_Inc_Video", 1);
                success = true;
                HZIncentivizedAd.show (tag);
                return true;
            }
            else
            {
                // The counter already moved to 1, so this retries with Chartboost rewarded video.
                return ShowVideoAds(tag);
            }
        }

        if (VideoAdsShownCount % VideoAdNetworksCount == 1)
        {
            VideoAdsShownCount += 1;

            if (Chartboost.hasRewardedVideo(CBLocation.GameScreen))
            {
                
                googleAnalytics.LogEvent("MyScene", "Shown", "ChartBoost_RewardedVideo_GameScreen", 1);
                success = true;
                Chartboost.showRewardedVideo(CBLocation.GameScreen);

                return true;
            }
            else
            {
                return ShowVideoAds(tag);
            }
        }
        
        if (VideoAdsShownCount % VideoAdNetworksCount == 2)
        {
            VideoAdsShownCount += 1;

            if (HZVideoAd.isAvailable(tag))
            {
                

                googleAnalytics.LogEvent("MyScene", "Shown", "Hezap_Video", 1);
                success = true;
                HZVideoAd.show(tag);

                return true;
            }
            else
            {
                // Ends the cascade so ShowAds can fall back to an interstitial.
                success = false;
                return false;
            }
        }
        // A nonnegative counter always leaves remainder 0, 1 or 2, so one branch above returns
        // first.
        return success;
    }

    void Start() {

	}
    void Update() {

	}
}
