#region

using System;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Check IsLoaded before ShowInterstitial, since loading completes only through the events.
    /// Work paused in OnAdOpening must also be resumed on OnAdLeavingApplication, because
    /// OnAdClosed is skipped then.
    /// </summary>
    public interface IInterstitialClient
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

        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Make a request for an interstitial ad.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Returns true when an interstitial is loaded and ready to show.
        bool IsLoaded();

        // Show the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial.
        void DestroyInterstitial();
    }
}
