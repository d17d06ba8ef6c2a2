// Stand-in for the two full-screen ad services, the interstitial and the StartApp ad: nothing is shown. Each
// prints one line and counts how often it was asked.
using System;

namespace GoogleMobileAds.Api
{
	public static class FullScreenAds
	{
		public static int interstitialsShown, startAppsShown;

		public static void ShowInterstitial ()
		{
			interstitialsShown++;
			Console.WriteLine ("interstitial shown");
		}

		public static void ShowStartApp ()
		{
			startAppsShown++;
			Console.WriteLine ("StartApp ad shown");
		}
	}
}
