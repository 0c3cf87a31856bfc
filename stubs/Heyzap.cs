// Stand-in for the Heyzap SDK: shows no real ads. Once started, Fetch makes an ad available and
// Show uses it up.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static bool started;

        public static void Start(string publisherID, int options)
        {
            started = true;
            Console.WriteLine("Heyzap started: " + publisherID);
        }

        internal static bool Fetch(bool available, string kind)
        {
            // An ad becomes available at once when Fetch follows Start, with no network request as
            // the SDK makes.
            if (started && !available)
            {
                Console.WriteLine("Heyzap " + kind + " fetched");
                return true;
            }
            return available;
        }

        internal static bool Show(bool available, string kind)
        {
            Console.WriteLine(available ? "Heyzap " + kind + " shown" : "Heyzap " + kind + " not available: nothing shown");
            return false;
        }
    }

    public static class HZInterstitialAd
    {
        public static bool available;

        public static void Fetch()
        {
            available = HeyzapAds.Fetch(available, "interstitial");
        }

        public static void Show()
        {
            available = HeyzapAds.Show(available, "interstitial");
        }

        public static bool IsAvailable()
        {
            return available;
        }
    }

    public static class HZVideoAd
    {
        public static bool available;

        public static void Fetch()
        {
            available = HeyzapAds.Fetch(available, "video");
        }

        public static void Show()
        {
            available = HeyzapAds.Show(available, "video");
        }

        public static bool IsAvailable()
        {
            return available;
        }
    }
}
