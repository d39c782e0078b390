// Stand-in for the Google Analytics V3 plug-in: prints each event instead of sending it.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	public void LogEvent (string eventCategory, string eventAction, string eventLabel, long value) {
		Console.WriteLine ("Analytics: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}
}
