namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;


    // Interface defining a client invoking native methods within the Google Mobile Ads Unity plugin.
    internal interface IAdLoaderClient
    {
        // Occurs when a native ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a CustomNativeTemplateAd is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Makes a request for a custom native template ad.
        void LoadAd(AdRequest request);
    }
}
