// Stand-in for the Google Mobile Ads service, which is not on these machines: the plugin's types that the
// project's files use and no file holds, with only what is called.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize { Width = 320, Height = 50 };
		public int Width, Height;
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
