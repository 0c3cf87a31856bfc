/*
 * Drives AdsScript through its scenes and checks what the ad-network stubs hold and print
 * afterwards. Setup is checked from the game-data JSON with trimmed IDs, a null ID, removed ads,
 * no network and an unknown package. Other tests cover banners and native ads shown and taken away
 * by name, Escape quitting, the fallback order of interstitials and the splash's move to the menu.
 * Tests change stub fields such as Advertisement.initialized and AdMob.interstitialReady between
 * calls and read captured console output through Printed.
 */
using System.Reflection;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsScriptTests : GameTest
{
    /// <summary>
    /// Invoking with a null target works only for static methods, so each method named in the test
    /// data must be a public static AdsScript method taking no arguments.
    /// </summary>
    static void Call(string method)
    {
        typeof(AdsScript).GetMethod(method).Invoke(null, null);
    }

    [Fact]
    public void SetupFetchesTrimmedIDsAndStartsTheActiveNetworks()
    {
        AdsScript ads = null;
        string printed = Printed(() => ads = Load<AdsScript>("Loading"));

        // The JSON holds the IDs with surrounding spaces, as the Replace in the next test shows,
        // so these values prove setup trims them; Banner_Ad2 gets the same banner ID as Banner_Ad.
        Assert.Equal(new[] { "admob-interstitial-0001", "1000001", "heyzap-publisher-0001", "admob-banner-0001", "admob-banner-0001" },
            new[] { ads.IntertAds, ads.Unity_Ads, ads.Heyzap_Ad, ads.Banner_Ad, ads.Banner_Ad2 });
        Assert.Equal("admob-interstitial-0001", AdMob.interstitialID);
        Assert.Contains("AdMob interstitial loaded", printed);
        Assert.True(Advertisement.initialized);
        // Both Heyzap ads are available straight after setup, so setup fetched each of them after
        // starting Heyzap.
        Assert.True(HeyzapAds.started && HZInterstitialAd.IsAvailable() && HZVideoAd.IsAvailable());
    }

    [Fact]
    public void SetupWithANullIDKeepsTheOthersTrimmedAndStartsTheirNetworks()
    {
        ServiceCalling.ServiceUrl = GameDataService.Start(AdsScript.CurrentGamePackageName,
            GameData.Replace("\"  heyzap-publisher-0001 \"", "null"));
        AdsScript ads = Load<AdsScript>("Loading");

        Assert.Equal(new[] { "admob-interstitial-0001", "1000001", null, "admob-banner-0001" },
            new[] { ads.IntertAds, ads.Unity_Ads, ads.Heyzap_Ad, ads.Banner_Ad });
        Assert.Equal("admob-banner-0001", AdMob.bannerID);
        Assert.True(Advertisement.initialized);
        // Heyzap alone stays off: a null ID skips its network without stopping AdMob or Unity Ads.
        Assert.False(HeyzapAds.started);
    }

    [Theory]
    [InlineData("ads removed")]
    [InlineData("offline")]
    [InlineData("unknown package")]
    public void SetupStartsNoNetwork(string reason)
    {
        if (reason == "ads removed") PlayerPrefs.SetInt("RemoveAds", 1);
        if (reason == "offline") Application.internetReachability = NetworkReachability.NotReachable;
        if (reason == "unknown package") AdsScript.CurrentGamePackageName = "com.example.unknown";

        Load<AdsScript>("Loading");

        Assert.Equal(reason == "ads removed", AdsScript.IsAdRemoved);
        // Data is fetched only in the removed-ads case, and still no network starts; being offline
        // or having an unknown package leaves GameMainService null.
        Assert.Equal(reason == "ads removed", AdsScript.GameMainService != null);
        Assert.Null(AdMob.interstitialID);
        Assert.False(Advertisement.initialized);
        Assert.False(HeyzapAds.started);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void EscapeQuits(bool adsManagerActive)
    {
        Menu();
        // Without the ad manager's Update, the back-key plug-in quits alone.
        Engine.Find(typeof(AdsScript)).gameObject.SetActive(adsManagerActive);
        Engine.key = KeyCode.Escape;
        // The Input stub reports Escape for this one frame; Frame clears the key at its end.
        Engine.Frame();

        Assert.True(Engine.quit);
    }

    [Theory]
    [InlineData("ShowSmartBanner", "RemoveSmartBanner", "SmartBanner", "TOP_CENTER smart size")]
    [InlineData("ShowTopLeftBanner", "RemoveTopLeftBanner", "TopLeftBanner", "TOP_LEFT 320x50")]
    [InlineData("ShowTopRightBanner", "RemoveTopRightBanner", "TopRightBanner", "TOP_RIGHT 320x50")]
    [InlineData("ShowBottomLeftBanner", "RemoveBottomLeftBanner", "BottomLeftBanner", "BOTTOM_LEFT 280x250")]
    [InlineData("ShowBottomRightBanner", "RemoveBottomRightBanner", "BottomRightBanner", "BOTTOM_RIGHT 280x250")]
    [InlineData("ShowCenterBanner", "RemoveCenterBanner", "CenterBanner", "TOP_CENTER 500x240")]
    public void BannerShowsUnderItsNameAndItsRemoveTakesItAway(string show, string remove, string name, string place)
    {
        Load<AdsScript>("Loading");
        Call(show);
        // The place string is the position and AdSize.ToString: width "x" height, or "smart size"
        // when the width is negative, as for SmartBanner.
        Assert.Equal(place, AdMob.banners[name]);
        Call(remove);
        Assert.Empty(AdMob.banners);
    }

    [Theory]
    [InlineData("ads removed")]
    [InlineData("empty IDs")]
    public void NoBannerWithoutIDsOrAfterAdRemoval(string reason)
    {
        if (reason == "ads removed") PlayerPrefs.SetInt("RemoveAds", 1);
        if (reason == "empty IDs") ServiceCalling.ServiceUrl = GameDataService.Start(AdsScript.CurrentGamePackageName,
            GameData.Replace("admob-banner-0001", "").Replace("admob-interstitial-0001", ""));
        Load<AdsScript>("Loading");

        AdsScript.ShowSmartBanner();
        AdsScript.ShowCenterBanner();

        Assert.Empty(AdMob.banners);
    }

    [Theory]
    [InlineData("ShowBothBottomNativeAds", "RemoveBothBottomNativeAds")]
    [InlineData("ShowBothNativeSmallAds", "RemoveBothNativeSmallAds")]
    [InlineData("ShowTopLeftNativeAd", "RemoveTopLeftNativeAd")]
    [InlineData("ShowTopRightNativeAd", "RemoveTopRightNativeAd")]
    [InlineData("ShowCenterNativeAd", "RemoveCenterNativeAd")]
    [InlineData("ShowBottomLeftNativeAd", "RemoveBottomLeftNativeAd")]
    [InlineData("ShowBottomRightNativeAd", "RemoveBottomRightNativeAd")]
    public void NativeAdRemoveTakesAwayWhatItsShowPutUp(string show, string remove)
    {
        Load<AdsScript>("Loading");
        Call(show);
        // Some native calls put up plain banners, so both dictionaries are counted and both must
        // be empty after the remove.
        Assert.True(AdMob.banners.Count + AdMob.nativeBanners.Count > 0);
        Call(remove);
        Assert.Empty(AdMob.banners);
        Assert.Empty(AdMob.nativeBanners);
    }

    [Fact]
    public void RemoveAllAdsTakesAwayEveryBannerAndNativeAd()
    {
        Load<AdsScript>("Loading");
        foreach (MethodInfo method in typeof(AdsScript).GetMethods(BindingFlags.Public | BindingFlags.Static))
        {
            if (method.Name.StartsWith("Show") && (method.Name.Contains("Banner") || method.Name.Contains("Native")))
            {
                method.Invoke(null, null);
            }
        }
        // Six distinct banner names and four native ones: every matching show method adds or
        // overwrites an entry under its own instance name.
        Assert.Equal(6, AdMob.banners.Count);
        Assert.Equal(4, AdMob.nativeBanners.Count);

        AdsScript.RemoveAllAds();

        Assert.Empty(AdMob.banners);
        Assert.Empty(AdMob.nativeBanners);
    }

    [Fact]
    public void InterstitialsShowOnDemand()
    {
        AdsScript ads = Load<AdsScript>("Loading");
        Assert.Contains("Unity Ads shown: video", Printed(ads.Unity));
        Assert.Contains("Heyzap interstitial shown", Printed(AdsScript.Heyzap));

        // Each show loads the next AdMob interstitial.
        ads = Load<AdsScript>("MainMenu");
        // showInterstitial clears interstitialReady, so three shows in a row each print "shown"
        // only because a new interstitial is loaded after each one.
        Assert.Contains("AdMob interstitial shown", Printed(ads.AdmobInter));
        Assert.Contains("AdMob interstitial shown", Printed(AdsScript.ShowAdmob));
        Assert.Contains("AdMob interstitial shown", Printed(ads.AdmobInter));
    }

    [Theory]
    [InlineData("ShowAdOnLevelCompleteOrPause")]
    [InlineData("ShowAdOnLevelFail")]
    public void LevelEndShowsTheFirstReadyAd(string method)
    {
        Load<AdsScript>("Loading");
        // Unity Ads comes first while it is initialized.
        Assert.Equal("Unity Ads shown: video\n", Printed(() => Call(method)));

        Advertisement.initialized = false;
        AdMob.loadInterstitial();
        // With Unity Ads off and an AdMob interstitial loaded, AdMob is next.
        Assert.StartsWith("AdMob interstitial shown", Printed(() => Call(method)));

        AdMob.interstitialReady = false;
        // Heyzap Show uses up the ad, so the next call falls through to the Heyzap video, and the
        // call after that finds nothing ready and prints nothing.
        Assert.Equal("Heyzap interstitial shown\n", Printed(() => Call(method)));
        Assert.Equal("Heyzap video shown\n", Printed(() => Call(method)));
        Assert.Equal("", Printed(() => Call(method)));

        Advertisement.initialized = true;
        AdsScript.IsAdRemoved = true;
        // With ads removed nothing shows, even though Unity Ads is ready again.
        Assert.Equal("", Printed(() => Call(method)));
    }

    [Theory]
    [InlineData(NetworkReachability.ReachableViaLocalAreaNetwork, true)]
    [InlineData(NetworkReachability.ReachableViaCarrierDataNetwork, false)]
    public void SplashShowsTheInterstitialOnWiFiThenLoadsTheMenuOnce(NetworkReachability network, bool adShown)
    {
        Application.internetReachability = network;
        // On carrier data the splash shows no AdMob interstitial.
        Assert.Equal(adShown, Printed(() => Load<AdsScript>("Loading")).Contains("AdMob interstitial shown"));

        // Run(1.9f) is 19 frames of 0.1 s and Run(0.1f) is one more, so the menu arrives in the
        // 20th frame after the load.
        Engine.Run(1.9f);
        Assert.Equal("Loading", Engine.scene);
        Engine.Run(0.1f);
        Assert.Equal("MainMenu", Engine.scene);
        // Another 30 frames bring no further switch, so the splash loads the menu only once.
        Engine.Run(3);
        Assert.Equal("MainMenu", Engine.scene);
    }
}
