namespace GoogleMobileAds.Api
{
    // Represents a native ad type.
    public enum NativeAdType
    {
        // A custom native ad type.
        CustomTemplate,
    }
}
