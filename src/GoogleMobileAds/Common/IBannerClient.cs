namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // Interface defining a client invoking native GMA basic banner methods.
    internal interface IBannerClient
    {
        // Occurs when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a banner ad is opened.
        event System.EventHandler<EventArgs> OnAdOpening;

        // Occurs when a banner ad is closed.
        event System.EventHandler<EventArgs> OnAdClosed;

        // Occurs when a banner ad has caused a user to exit the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a Banner View.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a Banner View.
        void LoadAd(AdRequest request);

        // Shows a Banner View.
        void ShowBannerView();

        // Hides a Banner View.
        void HideBannerView();

        // Destroys a Banner View.
        void DestroyBannerView();
    }
}
