// Stand-ins for the ad SDKs (Google Mobile Ads, Chartboost, Unity Ads, Tapsell): they reach no
// network and print what they would show.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	/// <summary>Loads at once; once shown it must be loaded again.</summary>
	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			Console.WriteLine("ad: AdMob interstitial");
			loaded = false;
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("ad: Chartboost interstitial");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show()
		{
			Console.WriteLine("ad: Unity Ads video");
		}
	}
}

namespace TapsellUnitySdk.Models
{
}

namespace TapsellUnitySdk.Widgets
{
}
