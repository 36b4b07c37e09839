using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// The game's ads and store page. Scene 2 loads the AdMob interstitial that scene 1 shows when a
/// round is won; the end screen shows Chartboost and scene 5 a Unity ad.
/// </summary>
public static class TsAdsManager {

	// AdMob's published test unit for interstitials.
	const string admobInterstitialId = "ca-app-pub-3940256099942544/1033173712";

	static InterstitialAd interstitial;

	public static void InitializeAdmobInterstitial () {
		interstitial = new InterstitialAd(admobInterstitialId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public static void ShowAdmobInterstitial () {
		if (interstitial != null && interstitial.IsLoaded())
			interstitial.Show();
	}

	public static void ShowChartboost () {
		Chartboost.showInterstitial(CBLocation.Default);
	}

	public static void ShowUnityAd () {
		Advertisement.Show();
	}

	public static void RateUs () {
		Application.OpenURL("market://details?id=" + Application.identifier);
	}
}
