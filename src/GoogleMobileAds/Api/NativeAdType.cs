namespace GoogleMobileAds.Api
{
    // Indicates the native ad format type.
    public enum NativeAdType
    {
        // Indicates that the native ad format is a custom native template ad format.
        CustomTemplate,
    }
}
