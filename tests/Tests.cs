/*
 * Drives the game scripts through the engine classes: each test builds its own objects, sends
 * messages the way the engine would, and checks either component state or the lines written to the
 * console. The scene list, Input, Application.loadedLevel and the ad networks' ready sets are
 * static, so objects and state from earlier tests stay around; each test gives its objects names
 * no other test uses. Console output is captured by swapping Console.Out just before the calls
 * whose lines are compared.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state (the scene, Input, the ad counters) and the console.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Tests {

	/// <summary>
	/// Console.Out is never restored, so each call replaces the previous capture for the rest of
	/// the run.
	/// </summary>
	static StringWriter CaptureConsole () {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		return output;
	}

	static string[] Lines (StringWriter output) {
		return output.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void FreeCameraMovesWithTheAxesAndTwiceAsFastWithShift () {
		GameObject camera = new GameObject ("Flying camera");
		camera.AddComponent<FreeCamera> ();
		Time.deltaTime = 0.1f;
		Input.axes["Vertical"] = 1;
		camera.SendMessage ("Update");
		// One 0.1 s frame at full Vertical moves one unit along the Transform's fixed forward (0,
		// 0, 1).
		Assert.Equal ("(0.0, 0.0, 1.0)", camera.transform.position.ToString ());

		Input.axes["Vertical"] = 0;
		Input.axes["Horizontal"] = -1;
		Input.keys.Add (KeyCode.LeftShift);
		camera.SendMessage ("Update");
		Input.axes.Clear ();
		Input.keys.Clear ();
		// Full left with Shift moves two units, from (0, 0, 1) to (-2, 0, 1).
		Assert.Equal ("(-2.0, 0.0, 1.0)", camera.transform.position.ToString ());
	}

	[Fact]
	public void SplashHandlerFillsTheBarThenLoadsTheNextLevel () {
		GameObject loading = new GameObject ("Loading");
		UISprite sprite = loading.AddComponent<UISprite> ();
		GameObject splash = new GameObject ("Splash");
		splash.AddComponent<SplashHandler> ().loadingSP = loading;
		// Because loadedLevel is static, the test expects one step from its current value rather
		// than from 0.
		int level = Application.loadedLevel;
		splash.SendMessage ("Start");
		splash.SendMessage ("Update");
		Assert.Equal (0.005f, sprite.fillAmount);

		// Runs until the bar is full and checks that the level does not change any earlier.
		while (sprite.fillAmount < 1) {
			Assert.Equal (level, Application.loadedLevel);
			splash.SendMessage ("Update");
		}
		Assert.Equal (level + 1, Application.loadedLevel);
	}

	[Fact]
	public void EachSoundButtonPlaysItsOwnClipOnTheMainCamera () {
		GameObject camera = new GameObject ("Main camera") { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		SoundHandler sounds = new GameObject ("Sounds").AddComponent<SoundHandler> ();
		foreach (var field in typeof (SoundHandler).GetFields ().Where (f => f.FieldType == typeof (AudioClip)))
			field.SetValue (sounds, new AudioClip { name = field.Name });
		StringWriter output = CaptureConsole ();
		foreach (string method in new[] { "PlayButtonSound", "PlayDeathSound", "PlayEnemyFireSound", "PlayTypeWriterSound", "PlayEnemyDeathSound", "PlayHelpSound" })
			sounds.gameObject.SendMessage (method);
		// The clips play on the MainCamera's AudioSource, named "Main camera", not on the Sounds
		// object.
		Assert.Equal (new[] { "buttonSound", "deathSound", "enemyFireSound", "typeWriter", "enemyDeathSound", "personHelpSound" }.Select (clip => "Main camera plays " + clip), Lines (output));
	}

	[Fact]
	public void UltraRedRayCameraPassesEachFrameThroughItsMaterial () {
		GameObject camera = new GameObject ("Red camera");
		camera.AddComponent<UltraRedRayCamera> ().mat = new Material { color = Color.red };
		RenderTexture screen = new RenderTexture ();
		camera.SendMessage ("OnRenderImage", new RenderTexture { color = new Color (0.5f, 0.5f, 0.5f, 1) }, screen);
		Assert.Equal ("RGBA(0.500, 0.000, 0.000, 1.000)", screen.color.ToString ());
	}

	[Fact]
	public void MultiAdsRotatesVideoAndInterstitialNetworksAndLogsThem () {
		new GameObject ("GAv3").AddComponent<GoogleAnalyticsV3> ();
		// Start creates the AdMob interstitial, which must exist before ShowAds can reach the
		// AdMob slot.
		new GameObject ("LevelHandler").AddComponent<LevelHandler> ().gameObject.SendMessage ("Start");
		StringWriter output = CaptureConsole ();
		MultiAds.IntitializeAds ();
		// The SDK reports an event before the first ShowAds.
		HZInterstitialAd.show ("default");
		HZInterstitialAd.fetch ("default");
		MultiAds.ShowAds ("default", 3);
		Assert.Equal (new[] {
			"Heyzap started for " + MultiAds.HeyzapPublisherId,
			"Heyzap interstitial shown",
			"Analytics: MyScene / Network-Ads / Hezap_Interstitial_show_default / 1",
			"Analytics: MyScene / Shown / Hezap_Inc_Video / 1",
			"Heyzap incentivized video shown",
			"Analytics: MyScene / Network-Ads / Hezap_incentivized_result_complete_default / 1",
		}, Lines (output));

		// Each ShowAds below prints exactly one ad line, eleven in all.
		output = CaptureConsole ();
		for (int i = 0; i < 9; i++)
			MultiAds.ShowAds ("default", 3);
		MultiAds.CacheAds ();
		MultiAds.ShowAds ("default", 3);
		MultiAds.ShowAds ("default", 3);
		string admob = "AdMob interstitial shown for " + LevelHandler.AdMobInterstitialId;
		Assert.Equal (new[] {
			"Heyzap interstitial shown",
			"Chartboost interstitial shown at GameScreen",
			"Chartboost rewarded video shown at GameScreen",
			admob,
			// Heyzap and Chartboost interstitials are used up: their slots fall back to AdMob.
			admob,
			"Heyzap video shown",
			admob,
			admob,
			// Video is due, but none is ready: an interstitial is shown instead.
			admob,
			// CacheAds has refilled the networks.
			"Heyzap interstitial shown",
			"Chartboost interstitial shown at GameScreen",
		}, Lines (output).Where (line => !line.StartsWith ("Analytics:")));
		// Analytics lines are left out of the ordered check above and only checked to be present.
		Assert.Contains ("Analytics: MyScene / Network-Ads / Hezap_Interstitial_show_default / 1", Lines (output));
		Assert.Contains ("Analytics: MyScene / Network-Ads / Hezap_Video_show_default / 1", Lines (output));
	}
}
