// Stand-in for the analytics plug-in, an analytics service that is not rebuilt: LogScreen writes the screen's name.
using System;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static GoogleAnalytics instance;

	public GoogleAnalytics () {
		instance = this;
	}

	public void LogScreen (string title) {
		Console.WriteLine("analytics screen " + title);
	}
}
