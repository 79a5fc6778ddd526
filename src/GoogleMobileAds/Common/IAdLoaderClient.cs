#region

using System;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing, so a loaded ad or a failure is reported only through these two
    /// events.
    /// </summary>
    public interface IAdLoaderClient
    {
        // An ad failed to load.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // A custom native ad is loaded.
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Make a request for a NativeAdLoader
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
