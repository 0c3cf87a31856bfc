// Stand-in for the AdMob Unity plug-in: shows no real ads. It keeps the banners and native banners
// that are up (by name) and whether an interstitial is loaded, and prints each show and remove.
using System;
using System.Collections.Generic;

namespace admob
{
    public enum AdPosition
    {
        TOP_CENTER,
        TOP_LEFT,
        TOP_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_RIGHT
    }

    public class AdSize
    {
        public static AdSize Banner = new AdSize(320, 50);
        public static AdSize SmartBanner = new AdSize(-1, -2);
        public int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return width < 0 ? "smart size" : width + "x" + height;
        }
    }

    public class Admob
    {
        public static Admob instance;
        public Dictionary<string, string> banners = new Dictionary<string, string>();
        public Dictionary<string, string> nativeBanners = new Dictionary<string, string>();
        public string bannerID, interstitialID;
        public bool interstitialReady;

        public static Admob Instance()
        {
            if (instance == null)
            {
                instance = new Admob();
            }
            return instance;
        }

        public void initAdmob(string bannerID, string interstitialID)
        {
            if (bannerID != this.bannerID || interstitialID != this.interstitialID)
            {
                this.bannerID = bannerID;
                this.interstitialID = interstitialID;
                Console.WriteLine("AdMob init: banner ID \"" + bannerID + "\", interstitial ID \"" + interstitialID + "\"");
            }
        }

        /// <summary>
        /// The position and size are kept as one string under the instance name. marginY has no
        /// effect here, while the plug-in offsets the banner by it.
        /// </summary>
        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            banners[instanceName] = position + " " + size;
            Console.WriteLine("AdMob banner shown: " + instanceName + " at " + banners[instanceName]);
        }

        public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string nativeID, string instanceName)
        {
            nativeBanners[instanceName] = position + " " + size;
            Console.WriteLine("AdMob native banner shown: " + instanceName + " at " + nativeBanners[instanceName]);
        }

        public void removeBanner(string instanceName)
        {
            if (banners.Remove(instanceName))
            {
                Console.WriteLine("AdMob banner removed: " + instanceName);
            }
        }

        public void removeNativeBanner(string instanceName)
        {
            if (nativeBanners.Remove(instanceName))
            {
                Console.WriteLine("AdMob native banner removed: " + instanceName);
            }
        }

        public bool isInterstitialReady()
        {
            return interstitialReady;
        }

        /// <summary>
        /// Loads an interstitial only once initAdmob has had an interstitial ID.
        /// </summary>
        public void loadInterstitial()
        {
            if (!interstitialReady && !String.IsNullOrEmpty(interstitialID))
            {
                // The interstitial counts as loaded at once, with no network request and no later
                // callback as the plug-in makes.
                interstitialReady = true;
                Console.WriteLine("AdMob interstitial loaded");
            }
        }

        public void showInterstitial()
        {
            Console.WriteLine(interstitialReady ? "AdMob interstitial shown" : "AdMob interstitial not loaded: nothing shown");
            interstitialReady = false;
        }
    }
}
