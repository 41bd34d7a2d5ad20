// Stand-in for the Chartboost ads plug-in (ChartboostSDK), which no registry serves: no ad network here.
// An interstitial is cached per location, and showing one (a log line) uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		static HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
				Debug.Log("Chartboost: interstitial shown");
		}
	}

	public static class CBSettings
	{
		// Never set by the project: the SDK's sample placeholder.
		public static string androidAppId = "YOUR_CHARTBOOST_SAMPLE_APP_ID";

		public static string getAndroidAppId()
		{
			return androidAppId;
		}
	}
}
