#region

using System;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing, and results arrive only through the events. Anything paused in
    /// OnAdOpening has to be resumed on OnAdLeavingApplication too, because OnAdClosed does not
    /// follow it.
    /// </summary>
    public interface IBannerClient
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

        // Creates a banner view.
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
            GoogleMobileAds.Api.AdPosition position);

        // Creates a banner view with a custom position.
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x, int y);

        // Make a request for a banner ad.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the ad.
        void ShowBannerView();

        // Hides the ad.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
