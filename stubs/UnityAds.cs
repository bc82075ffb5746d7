// Stand-in for the Unity Ads SDK: an ad is ready only when the game id given to Initialize is
// non-empty. A shown rewarded video is watched to its end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        private static string gameId;

        public static void Initialize(string id, bool testMode)
        {
            gameId = id;
        }
        public static bool IsReady()
        {
            return !string.IsNullOrEmpty(gameId);
        }
        public static bool IsReady(string placementId)
        {
            return IsReady();
        }
        public static void Show()
        {
            Console.WriteLine("Unity Ads: interstitial shown");
        }
        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Unity Ads: rewarded video shown");
            options.resultCallback(ShowResult.Finished);
        }
    }
}
