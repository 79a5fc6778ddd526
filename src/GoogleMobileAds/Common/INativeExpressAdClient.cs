#region

using System;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Same event contract as the banner client. Results of LoadAd come only through the events.
    /// Work paused in OnAdOpening needs resuming on OnAdLeavingApplication as well, because
    /// OnAdClosed is not raised then.
    /// </summary>
    public interface INativeExpressAdClient
    {
        // Called when an ad is received and loaded successfully.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request fails.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called just before presenting the user a full screen view, such as with an ad click-through.
        event EventHandler<EventArgs> OnAdOpening;

        // Called just after dismissing a full screen view.  Use this opportunity to restart anything
        // you may have stopped as part of OnAdOpening.
        event EventHandler<EventArgs> OnAdClosed;

        // Called just before the application will background or terminate because the user clicked on an
        // ad that will launch another application (such as the App Store). The normal
        // OnAdClosed() callback is not called in this case.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpress ad view.
        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
            GoogleMobileAds.Api.AdPosition position);

        // Creates an NativeExpress ad view with a custom position.
        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x, int y);

        // Make a request for a NativeExpress ad.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the ad.
        void ShowNativeExpressAdView();

        // Hides the ad.
        void HideNativeExpressAdView();

        // Destroys the NativeExpress ad view.
        void DestroyNativeExpressAdView();
    }
}
