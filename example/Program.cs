// Does the engine's part: builds each level's scene, sends Start and Update, and feeds the input
// read from standard input, one command a line.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// Level 0: the splash fills the loading bar, then loads level 1.
GameObject loading = new GameObject ("Loading");
loading.AddComponent<UISprite> ();
GameObject splash = new GameObject ("Splash");
splash.AddComponent<SplashHandler> ().loadingSP = loading;
splash.SendMessage ("Start");
// Ends only once the splash calls Application.LoadLevel with a level other than 0, which sets
// loadedLevel at once, so the loop stops right after that Update.
while (Application.loadedLevel == 0)
	splash.SendMessage ("Update");
Console.WriteLine ("Loading bar filled to " + loading.GetComponent<UISprite> ().fillAmount);

// Level 1: the camera with its scripts, analytics and the AdMob handler.
GameObject camera = new GameObject ("Camera") { tag = "MainCamera" };
camera.AddComponent<Camera> ();
camera.AddComponent<AudioSource> ();
camera.AddComponent<FreeCamera> ();
camera.AddComponent<UltraRedRayCamera> ().mat = new Material { color = Color.red };
SoundHandler sounds = camera.AddComponent<SoundHandler> ();
// Every public instance field declared on SoundHandler gets an AudioClip named after the field, so
// a played sound prints its field name; SetValue throws if such a field is not an AudioClip.
foreach (var field in typeof (SoundHandler).GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
	field.SetValue (sounds, new AudioClip { name = field.Name });
new GameObject ("GAv3").AddComponent<GoogleAnalyticsV3> ();
GameObject levelHandler = new GameObject ("LevelHandler");
levelHandler.AddComponent<LevelHandler> ();
camera.SendMessage ("Start");
// LevelHandler needs Start before any ad is shown, because calling_admob reads the interstitial
// that Start creates.
levelHandler.SendMessage ("Start");
MultiAds.IntitializeAds ();
Time.deltaTime = 0.1f;

string line;
while ((line = Console.ReadLine ()) != null) {
	// Commands are "move V H [shift]", "send Object Method", "ads N" and "cache"; a command
	// missing an argument throws and ends the program.
	string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	switch (words[0]) {
	case "move":
		Input.axes["Vertical"] = float.Parse (words[1], CultureInfo.InvariantCulture);
		Input.axes["Horizontal"] = float.Parse (words[2], CultureInfo.InvariantCulture);
		if (words.Length > 3 && words[3] == "shift")
			Input.keys.Add (KeyCode.LeftShift);
		camera.SendMessage ("Update");
		// Clearing input after the frame keeps the axes and Shift of one move from carrying into
		// the next.
		Input.axes.Clear ();
		Input.keys.Clear ();
		RenderTexture screen = new RenderTexture ();
		// The gray source times the red material gives RGBA(0.500, 0.000, 0.000, 1.000).
		camera.SendMessage ("OnRenderImage", new RenderTexture { color = new Color (0.5f, 0.5f, 0.5f, 1) }, screen);
		Console.WriteLine ("Camera at " + camera.transform.position + ", screen " + screen.color);
		break;
	case "send":
		// Find gives null for an unknown name, and SendMessage on that null then throws.
		GameObject.Find (words[1]).SendMessage (words[2]);
		break;
	case "ads":
		MultiAds.ShowAds ("default", int.Parse (words[1]));
		break;
	case "cache":
		MultiAds.CacheAds ();
		break;
	default:
		Console.WriteLine ("Unknown command: " + line);
		break;
	}
}
