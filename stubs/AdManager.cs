// Stand-in for the ad networks' managers (AdMob, Chartboost, AppLovin, the video ad), which cannot be had here:
// it shows no ad and only says, on ShowInt, that its object's interstitial would show.
using System;
using UnityEngine;

public class AdManager : MonoBehaviour {
	void ShowInt () {
		Console.WriteLine(gameObject.name + ": interstitial shown");
	}
}
