// Stand-in for the Unity Ads SDK: shows no real ads. It is ready once initialised, and a shown ad
// reports Finished to its callback.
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
        public static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
            Console.WriteLine("Unity Ads initialized: " + gameId);
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        public static void Show()
        {
            Show("video", null);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine(initialized ? "Unity Ads shown: " + placementId : "Unity Ads not initialized: nothing shown");
            if (options != null)
            {
                options.resultCallback(initialized ? ShowResult.Finished : ShowResult.Failed);
            }
        }
    }
}
