// Stand-in for the Unity Ads service (UnityEngine.Advertisements). There is no network, so no ad is
// ever loaded or ready and showing shows nothing; only a test's own call to LoadTestVideo makes a
// video available.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static ShowResult? video;

        public static void Initialize(string gameId)
        {
        }

        public static bool IsReady(string placementId = null) => video.HasValue;

        /// <summary>Plays the available video, which ends as the test set it; none, and the show fails.</summary>
        public static void Show(string placementId = null, ShowOptions options = null)
        {
            ShowResult result = video ?? ShowResult.Failed;
            video = null;
            options?.resultCallback?.Invoke(result);
        }

        /// <summary>Not part of Unity Ads: for a test's own call only.</summary>
        public static void LoadTestVideo(ShowResult outcome) => video = outcome;
    }
}
