namespace GoogleMobileAds.Common
{
    // This is the main entrypoint for the Mobile Ads unity plugin.
    public interface IMobileAdsClient
    {
        // Initializes the Mobile Ads SDK for publishers.
        void Initialize(string appId);
    }
}
