namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;
    using GoogleMobileAds.Api;

    // Interface defining a client for calling native custom native template ad methods.
    internal interface ICustomNativeTemplateClient
    {
        // Gets the template id from the ad.
        string GetTemplateId();

        // Get an image of the image asset with the given key.
        byte[] GetImageByteArray(string key);

        // Gets the list of available assets.
        List<string> GetAvailableAssetNames();

        // Gets a string asset.
        string GetText(string key);

        // Performs a click for the given asset.
        void PerformClick(string assetName);

        // Records an impression on the ad. 
        void RecordImpression();
    }
}
