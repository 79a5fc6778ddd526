// Stand-ins for the ad networks AdMob (admob), Heyzap, AppLovin and Chartboost, and for the
// GoogleMobileAds types that src/GoogleMobileAds/Common names. There is no network: nothing is ever
// loaded or ready, and showing shows nothing.
using System;

namespace admob
{
    public class Admob
    {
        static Admob instance;

        public static Admob Instance() => instance ?? (instance = new Admob());

        public void initAdmob(string bannerId, string interstitialId)
        {
        }

        public void showBannerRelative(AdSize size, int position, int margin, string name)
        {
        }

        public void loadInterstitial()
        {
        }

        public bool isInterstitialReady() => false;

        public void showInterstitial()
        {
        }

        public void removeBanner(string name)
        {
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public static class AdPosition
    {
        public const int TOP_CENTER = 1;
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int flags)
        {
        }
    }

    public static class HZInterstitialAd
    {
        public static void fetch(string tag)
        {
        }

        public static bool IsAvailable() => false;

        public static void Show()
        {
        }
    }
}

public static class AppLovin
{
    public static void SetSdkKey(string key)
    {
    }

    public static void InitializeSdk()
    {
    }

    public static void SetUnityAdListener(string gameObjectName)
    {
    }

    public static void PreloadInterstitial()
    {
    }

    public static bool HasPreloadedInterstitial() => false;

    public static void ShowInterstitial()
    {
    }
}

namespace ChartboostSDK
{
    public class Chartboost
    {
        public static void showInterstitial(CBLocation location)
        {
        }
    }

    public class CBLocation
    {
        public static readonly CBLocation HomeScreen = new CBLocation();
    }
}

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class AdRequest
    {
    }

    /// <summary>
    /// An empty class here; the Google Mobile Ads AdSize carries a width and height and preset
    /// sizes such as Banner.
    /// </summary>
    public class AdSize
    {
    }
}
