// Stand-in for the AppLovin ad SDK, which cannot be had here: it shows no ad and only says what it would do.
using System;

public static class AppLovin {
	public static void InitializeSdk () {
		Console.WriteLine("AppLovin: SDK initialised");
	}

	public static void ShowInterstitial () {
		Console.WriteLine("AppLovin: interstitial shown");
	}
}
