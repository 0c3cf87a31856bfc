/*
 * Fetches this game's ad network IDs from a remote service at startup, starts whichever of AdMob,
 * Unity Ads and Heyzap the service marks active, and offers static helpers that show or remove
 * banners, native banners and interstitials. The IDs live in private static fields shared by every
 * instance, so until a Start has filled them the AdMob show helpers find empty IDs and do nothing.
 * Every banner is tracked by a string name, and a Remove helper affects only the banner shown
 * under that same name. Most helpers do nothing once IsAdRemoved is set, which Start reads from
 * the saved RemoveAds preference. The first Start also runs a short splash that may show an
 * interstitial before loading the MainMenu scene.
 */
using System;
using System.Collections;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;


/// <summary>
/// Unity calls Awake, Start and Update on each scene object that carries this component; the static
/// state below is shared across all of them and survives scene loads.
/// </summary>
public class AdsScript : MonoBehaviour
{
    /// <summary>
    /// Start only ever sets this to true, from the RemoveAds preference; being static, it then
    /// stays true for the rest of the process.
    /// </summary>
    public static bool IsAdRemoved;

    /// <summary>
    /// These stay null until the service call succeeds. A failed call leaves them as they were, and
    /// an ID that the service does not send is null.
    /// </summary>
    private static string Large1, Small, Intert, UnityAd, HeyzapAd, Banner, Banner2;
    /// <summary>
    /// Public, so Unity serializes these and shows them in the Inspector; Start overwrites them
    /// from the statics, and the static helpers read only the private statics, never these.
    /// </summary>
    public string Large1Ads;
    public string SmallAds;
    public string IntertAds;
    public string Unity_Ads;
    public string Heyzap_Ad;
    public string Banner_Ad;
    public string Banner_Ad2;
    /// <summary>
    /// Holds the parsed service response. With no connection at Start it keeps its previous value,
    /// null on the first run; the catch below resets it to null. Its GameDetails Active flags
    /// decide which SDKs Start and Loading use.
    /// </summary>
    public static GameMainService GameMainService;

    //////Please set current game  Package Name///
    public static string CurrentGamePackageName = "com.syletia.counterterrorismgunshoot";
    /// <summary>
    /// Static, so it survives scene loads; Start clears it before starting Loading, so later Starts
    /// skip the splash.
    /// </summary>
    public static bool IsSplashShow = true;
    public static string MarketLink = "market://details?id=";


    /// <summary>
    /// Both calls remove the same CenterBanner name; RemoveCenterNativeAd ignores IsAdRemoved while
    /// RemoveCenterBanner checks it.
    /// </summary>
    private void Awake()
    {
        RemoveCenterNativeAd();
        RemoveCenterBanner();
    }
  
    

    // Use this for initialization
    void Start()
    {
        RemoveCenterNativeAd();
        RemoveCenterBanner();
        // The if has no braces and governs only the try/catch; offline, the service is not called
        // and the statics keep whatever an earlier Start stored.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            try
            {
                // GetGameDataByPackageName returns its string directly, so Start waits for it; any
                // exception from the call or from JSON parsing is caught below.
                GameMainService = JsonConvert.DeserializeObject<GameMainService>(ServiceCalling.GetGameDataByPackageName(CurrentGamePackageName));

                if (GameMainService != null)
                {
                    if (GameMainService.GameDetails != null)
                    {
                        Intert = GameMainService.GameDetails.AdMobIntersitialID; //////AdMobIntersitialId
                        UnityAd = GameMainService.GameDetails.UnityID; ////////////UnityAdsId
                        HeyzapAd = GameMainService.GameDetails.HeyzAppID; ///////////HeyzapAd
                        Banner = GameMainService.GameDetails.AdmobBannerID; //////////AdmobBanner
                        // An ID that came back null stays null, and its network is not started
                        // below.
                        Intert = Intert?.Trim();
                        UnityAd = UnityAd?.Trim();
                        HeyzapAd = HeyzapAd?.Trim();
                        Banner = Banner?.Trim();
                    }
                }
            }
            catch (Exception)
            {
                // With GameMainService null, every Active check further down fails, so no SDK is
                // started even if IDs from an earlier Start remain in the statics.
                GameMainService = null;
            }
        Large1Ads = Large1;
        SmallAds = Small;
        IntertAds = Intert;
        Unity_Ads = UnityAd;
        Heyzap_Ad = HeyzapAd;
        Banner_Ad = Banner;
        // Both banner fields take the same Banner ID.
        Banner_Ad2 = Banner;

        //Set timescale to full for normal
        Time.timeScale = 1.0f;
        // Clears banners left from a previous scene before anything new starts; this runs even for
        // players who removed ads, because RemoveAllAds does not check IsAdRemoved.
        RemoveAllAds();
        // A RemoveAds value other than 1, including the default 0 for a missing key, leaves
        // IsAdRemoved as it was.
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            IsAdRemoved = true;
        }

        if (!IsAdRemoved)
        {
            // initAdmob takes the banner and interstitial IDs together, so both must be present;
            // the interstitial loaded here is the one ShowAdmob, AdmobInter and the level helpers
            // can show later.
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                if (GameMainService != null)
                {
                    if (GameMainService.GameDetails != null)
                    {
                        if (GameMainService.GameDetails.AdMobActive)
                        {
                            admob.Admob.Instance().initAdmob(Banner, Intert);
                            admob.Admob.Instance().loadInterstitial();
                        }
                    }
                }
            }

            if ((!String.IsNullOrEmpty(UnityAd)))
            {
                if (GameMainService != null)
                {
                    if (GameMainService.GameDetails != null)
                    {
                        if (GameMainService.GameDetails.UnityActive)
                        {
                            // Initializes Unity Ads with the service's ID; Advertisement.IsReady
                            // in the level helpers stays false unless this ran.
                            Advertisement.Initialize(UnityAd);
                        }
                    }
                }
            }
            if (!String.IsNullOrEmpty(HeyzapAd))
            {
                if (GameMainService != null)
                {
                    if (GameMainService.GameDetails != null)
                    {
                        if (GameMainService.GameDetails.HeyzAppActive)
                        {
                            // Heyzap is started and its video and interstitial ads are fetched, so
                            // the level helpers can later find one available.
                            global::Heyzap.HeyzapAds.Start(HeyzapAd, global::Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
                            global::Heyzap.HZVideoAd.Fetch();
                            global::Heyzap.HZInterstitialAd.Fetch();
                            global::Heyzap.HZVideoAd.Fetch();
                        }
                    }
                }
            }
        }

        // The splash runs once per launch, from the first scene that holds this script.
        if (IsSplashShow)
        {
            // Cleared before the coroutine starts, so a Start in a later scene sees false and
            // skips the splash.
            IsSplashShow = false;
            StartCoroutine(Loading());
        }
    }

    // Update is called once per frame
    private void Update()
    {
        // In Unity the Android back button arrives as KeyCode.Escape, so pressing back in any
        // scene with this object quits the app.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    ///////////////////////Admob Banners///////////////////////

    //Remote Admob Banner Functions
    public static void ShowSmartBanner()
    {
        if (!IsAdRemoved)
        {
            // Every AdMob show helper repeats initAdmob with the same two IDs Start used before
            // showing; the last argument is the name a Remove helper must pass, here SmartBanner.
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);
                admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0, "SmartBanner");
            }
        }
    }

    public static void ShowTopLeftBanner()
    {
        if (!IsAdRemoved)
        {
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);


                admob.Admob.Instance()
                    .showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "TopLeftBanner");
            }
        }
    }
    public static void ShowTopRightBanner()
    {
        if (!IsAdRemoved)
        {
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);

                admob.Admob.Instance()
                    .showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "TopRightBanner");
            }
        }
    }
    public static void ShowBottomLeftBanner()
    {
        if (!IsAdRemoved)
        {
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);
                // The bottom-corner banners use a custom 280x250 AdSize, and the center one a
                // custom 500x240 AdSize, rather than a standard size.
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0,
                    "BottomLeftBanner");
            }
        }
    }

    public static void ShowBottomRightBanner()
    {
        if (!IsAdRemoved)
        {
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0,
                    "BottomRightBanner");
            }
        }
    }

    public static void ShowCenterBanner()
    {
        if (!IsAdRemoved)
        {
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);

                admob.Admob.Instance().showBannerRelative(new admob.AdSize(500, 240), admob.AdPosition.TOP_CENTER, 0,
                    "CenterBanner");
            }
        }
    }

    /// <summary>
    /// defaultBanner is not a name any show helper here uses; RemoveAllAds also removes it.
    /// </summary>
    public static void RemoveBanner()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");

        }
    }

    /// <summary>
    /// While IsAdRemoved is true these Remove helpers skip removal, so a banner shown before the
    /// flag was set stays until RemoveAllAds runs.
    /// </summary>
    public static void RemoveTopRightBanner()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("TopRightBanner");
        }
    }

    
    public static void RemoveTopLeftBanner()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("TopLeftBanner");
        }
    }

    
    public static void RemoveBottomRightBanner()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("BottomRightBanner");
        }
    }

    public static void RemoveBottomLeftBanner()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("BottomLeftBanner");
        }
    }

    public static void RemoveCenterBanner()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("CenterBanner");
        }
    }

    public static void RemoveSmartBanner()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("SmartBanner");
        }
    }


    ///////////////////////Admob Interstitial///////////////////////

    public void AdmobInter()
    {
        // Same check, show and reload as the static ShowAdmob, but as an instance method.
        if (!IsAdRemoved)
        {
            // Shows only when an interstitial is already loaded, then loads the next one.
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else
            {

            }
        }
    }


    ///////////////////////Admob Interstitial Another time///////////////////////
    //  Usage: AdsScript.ShowAdmob();

    public static void ShowAdmob()
    {
        // When no interstitial is ready, nothing shows and no new load is started here; a new load
        // begins only after a successful show, or in Start.
        if (!IsAdRemoved)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
        }
    }

    //////// Remove Every ad (any type) //////////

    public static void RemoveAllAds()
    {
        // Removes the default banner, the six named banners and the six native names.
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().removeBanner("SmartBanner");
        admob.Admob.Instance().removeBanner("TopLeftBanner");
        admob.Admob.Instance().removeBanner("TopRightBanner");
        admob.Admob.Instance().removeBanner("BottomLeftBanner");
        admob.Admob.Instance().removeBanner("BottomRightBanner");
        admob.Admob.Instance().removeBanner("CenterBanner");


        // Native banners go through removeNativeBanner, a separate call from removeBanner, so
        // their names are cleared apart from the regular banners.
        admob.Admob.Instance().removeNativeBanner("NativeTop");
        admob.Admob.Instance().removeNativeBanner("NativeTopLeft");
        admob.Admob.Instance().removeNativeBanner("NativeTopRight");
        admob.Admob.Instance().removeNativeBanner("NativeCenter");
        admob.Admob.Instance().removeNativeBanner("NativeBottomLeft");
        admob.Admob.Instance().removeNativeBanner("NativeBottomRight");
    }

    ///////////////////////Unity Intestitial Ad///////////////////////

    public void Unity()
    {
        // Calls Advertisement.Show with no readiness or IsAdRemoved check, unlike the level
        // helpers.
        Advertisement.Show();
    }

    ///////////////////////Heyzap Intestitial Ad///////////////////////
    //  Usage: AdsScript.Heyzap();

    public static void Heyzap()
    {
        // Shows a Heyzap interstitial with no availability or IsAdRemoved check.
        global::Heyzap.HZInterstitialAd.Show();
    }

    ///////////////////////////////////////Ads by level///////////////////////////////////////

    public static void ShowAdOnLevelCompleteOrPause()
    {
        // Tries the networks in a fixed order and shows at most one ad: Unity Ads, then an AdMob
        // interstitial, then a Heyzap interstitial, then a Heyzap video. Example: Unity not ready
        // and AdMob ready, so AdMob shows and reloads and Heyzap is never queried. If none is
        // ready, nothing shows.
        if (!IsAdRemoved)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }

            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (global::Heyzap.HZInterstitialAd.IsAvailable())
            {
                // For Heyzap, Fetch is called before Show once IsAvailable is true.
                global::Heyzap.HZInterstitialAd.Fetch();
                global::Heyzap.HZInterstitialAd.Show();
            }

            else if (global::Heyzap.HZVideoAd.IsAvailable())
            {
                global::Heyzap.HZVideoAd.Fetch();
                global::Heyzap.HZVideoAd.Show();
            }
        }
    }


    public static void ShowAdOnLevelFail()
    {
        // Same order and steps as ShowAdOnLevelCompleteOrPause.
        if (!IsAdRemoved)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }

            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (global::Heyzap.HZInterstitialAd.IsAvailable())
            {
                global::Heyzap.HZInterstitialAd.Fetch();
                global::Heyzap.HZInterstitialAd.Show();
            }

            else if (global::Heyzap.HZVideoAd.IsAvailable())
            {
                global::Heyzap.HZVideoAd.Fetch();
                global::Heyzap.HZVideoAd.Show();
            }
        }
    }


    //// Native Ads

    public static void ShowBothBottomNativeAds()
    {
        if (!IsAdRemoved)
        {
            // Both bottom native banners use the Large1 ID, which the same existing comment on the
            // statics covers, and the names NativeBottomLeft and NativeBottomRight that
            // RemoveBothBottomNativeAds and RemoveAllAds remove.
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0,
                Large1, "NativeBottomLeft");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0,
                Large1, "NativeBottomRight");

        }
    }

    public static void RemoveBothBottomNativeAds()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeNativeBanner("NativeBottomLeft");
            admob.Admob.Instance().removeNativeBanner("NativeBottomRight");
        }
    }

    public static void ShowTopLeftNativeAd()
    {
        if (!IsAdRemoved)
        {
            // Shows a regular AdMob banner through showBannerRelative, not a native one, under
            // TopLeftBanner, so RemoveTopLeftBanner and RemoveTopLeftNativeAd both remove it.
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);

                admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0,
                    "TopLeftBanner");
            }
        }
    }

    public static void RemoveTopLeftNativeAd()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("TopLeftBanner");
        }
    }

    public static void ShowTopRightNativeAd()
    {
        if (!IsAdRemoved)
        {
            // Regular banner under TopRightBanner, the same name ShowTopRightBanner uses.
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);

                admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,
                    "TopRightBanner");
            }
        }
    }

    public static void RemoveTopRightNativeAd()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("TopRightBanner");
        }
    }

    public static void ShowCenterNativeAd()
    {
        if (!IsAdRemoved)
        {
            // Same call and name as ShowCenterBanner, so Awake and Start remove this banner too.
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);

                admob.Admob.Instance().showBannerRelative(new admob.AdSize(500, 240), admob.AdPosition.TOP_CENTER, 0,
                    "CenterBanner");
            }
        }
    }

    public static void RemoveCenterNativeAd()
    {
        // Removes CenterBanner without checking IsAdRemoved, unlike RemoveCenterBanner, which
        // removes the same name.
        admob.Admob.Instance().removeBanner("CenterBanner");
    }


    public static void ShowBothNativeSmallAds()
    {
        if (!IsAdRemoved)
        {
            // Two 280x80 native banners at the top corners, both loaded with the Small ID.
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_LEFT, 0,
                Small, "NativeTopLeft");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT, 0,
                Small, "NativeTopRight");

        }
    }

    public static void RemoveBothNativeSmallAds()
    {
        // No IsAdRemoved check, so this removes the two small native banners even after ads were
        // removed.
        admob.Admob.Instance().removeNativeBanner("NativeTopLeft");
        admob.Admob.Instance().removeNativeBanner("NativeTopRight");
    }

    public static void ShowBottomLeftNativeAd()
    {
        if (!IsAdRemoved)
        {
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);

                // Regular banner at 280x250 under BottomLeftBanner, identical to
                // ShowBottomLeftBanner.
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0,
                    "BottomLeftBanner");
            }
        }
    }

    public static void RemoveBottomLeftNativeAd()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("BottomLeftBanner");
        }
    }

    public static void ShowBottomRightNativeAd()
    {
        if (!IsAdRemoved)
        {
            if ((!String.IsNullOrEmpty(Banner)) && (!String.IsNullOrEmpty(Intert)))
            {
                admob.Admob.Instance().initAdmob(Banner, Intert);

                // Regular banner at 280x250 under BottomRightBanner, identical to
                // ShowBottomRightBanner.
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0,
                    "BottomRightBanner");
            }
        }
    }

    public static void RemoveBottomRightNativeAd()
    {
        if (!IsAdRemoved)
        {
            admob.Admob.Instance().removeBanner("BottomRightBanner");
        }
    }

    ////// Loading Scene Part //////

    private IEnumerator Loading()
    {
        // The splash interstitial is tried only when reachability is LocalAreaNetwork and the
        // service marked AdMob active; ShowAdmob then shows only an interstitial that has already
        // loaded.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork && GameMainService != null && GameMainService.GameDetails != null && GameMainService.GameDetails.AdMobActive)
        {
            ShowAdmob();
        }
        // WaitForSeconds uses scaled time, which Start set to 1, so this waits two real seconds
        // before MainMenu loads, whether or not an ad showed.
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene("MainMenu");
    }


}
