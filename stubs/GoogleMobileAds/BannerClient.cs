// Stand-in for the ad service's banner: no ad is fetched or drawn. It prints one line for each step and keeps
// the banner's state in State.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public class BannerClient : IBannerClient
	{
		public string State { get; private set; }

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		void Set (string state)
		{
			State = state;
			Console.WriteLine ("banner " + state);
		}

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position) => Set ("created " + adSize.Width + "x" + adSize.Height + " at " + position);

		public void LoadAd (AdRequest request)
		{
			Set ("loaded");
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public void ShowBannerView () => Set ("shown");

		public void HideBannerView () => Set ("hidden");

		public void DestroyBannerView () => Set ("destroyed");
	}
}
