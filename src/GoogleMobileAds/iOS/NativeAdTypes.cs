/*
 * Holds one flag per native ad format; a default instance has every flag false.
 */
namespace GoogleMobileAds.iOS
{
    using GoogleMobileAds.Api;
    
    public struct NativeAdTypes
    {
        public bool CustomTemplateAd;

        public bool AppInstallAd;

        public bool ContentAd;

    }
}
