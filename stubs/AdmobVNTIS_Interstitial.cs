// Stand-in for the ad plug-in, an ad service that is not rebuilt: showInterstitial writes that an ad shows.
using System;

public class AdmobVNTIS_Interstitial {
	public void showInterstitial () {
		Console.WriteLine("interstitial ad shows");
	}
}
