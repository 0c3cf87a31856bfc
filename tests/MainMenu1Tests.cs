/*
 * Drives the example's main menu the way a player would: each test reaches the menu from the
 * "Loading" scene through the base class's Menu helper, optionally after seeding PlayerPrefs or
 * network state, then calls the menu's button handlers and checks panel visibility, PlayerPrefs
 * keys, label texts, ad placements and printed engine messages. The tests rely on the base class
 * resetting all static state before each one, so they may run in any order.
 */
using System;
using UnityEngine;
using Xunit;

public class MainMenu1Tests : GameTest
{
    /// <summary>
    /// Reads each object's own active flag, not whether it is visible through its parents, so a
    /// widget inside a closed panel can still count as active.
    /// </summary>
    static bool[] Active(GameObject[] objects)
    {
        return Array.ConvertAll(objects, o => o.activeSelf);
    }

    [Fact]
    public void StartShowsOwnedGunsUnlockedLevelsPricesAndCoins()
    {
        // Seeds a save where levels 0 and 3 are unlocked, gun 1 is owned and 700 coins are held,
        // before the menu's Start reads them.
        PlayerPrefs.SetString("0unlocked", "true");
        PlayerPrefs.SetString("3unlocked", "true");
        PlayerPrefs.SetString("1", "true");
        PlayerPrefs.SetInt("tcash", 700);
        MainMenu1 menu = null;
        // Menu runs inside Printed so the interstitial message printed on the way to the menu is
        // captured.
        string printed = Printed(() => menu = Menu());

        Assert.Contains("Heyzap interstitial shown", printed);
        Assert.True(AdMob.banners.ContainsKey("TopRightBanner"));
        Assert.False(menu.quitPanel.activeSelf);
        // Of the first five level lock buttons, only the fourth is expected to be hidden.
        Assert.Equal(new[] { true, true, true, false, true }, Active(menu.lockButtons)[..5]);
        // Each of the four gun widget rows hides only the entry for the owned gun 1.
        foreach (GameObject[] widgets in new[] { menu.gunslockButtons, menu.gunPriceImg, menu.gunSmallLock, menu.gun2PriceImg })
        {
            Assert.Equal(new[] { true, false, true, true }, Active(widgets));
        }
        Assert.False(menu.gunsBuyText[1].gameObject.activeSelf || menu.gun2BuyText[1].gameObject.activeSelf);
        Assert.Equal(new[] { false, true, false, false }, Active(menu.gunsPlayButtons));
        Assert.Equal(new[] { "15000", "25000", "30000", "45000" }, Array.ConvertAll(menu.gunsBuyText, t => t.text));
        Assert.Equal(new[] { "15000", "25000", "30000", "45000" }, Array.ConvertAll(menu.gun2BuyText, t => t.text));
        // All three coin labels show the "tcash" value, here 700.
        Assert.Equal(new[] { "700", "700", "700" }, Array.ConvertAll(menu.totalScoreText, t => t.text));
    }

    /// <summary>
    /// Worked numbers: 20000 coins minus the 15000 price of gun 0 leaves 5000, then two finished
    /// videos at 500 each bring it to 6000 and VCash to 1000.
    /// </summary>
    [Fact]
    public void EachFinishedVideoOfTheVisitAdds500CoinsAndKeepsWhatWasSpent()
    {
        PlayerPrefs.SetInt("totalscore", 20000);
        PlayerPrefs.SetInt("tcash", 20000);
        MainMenu1 menu = Menu();
        menu.BuyGun(0);

        menu.ShowRewardedAd();
        menu.ShowRewardedAd();

        Assert.Equal(1000, PlayerPrefs.GetInt("VCash"));
        Assert.Equal(6000, PlayerPrefs.GetInt("tcash"));
        Assert.True(menu.videoCompletePanel.activeSelf);
        menu.VideoCompleteOff();
        Assert.False(menu.videoCompletePanel.activeSelf);
    }

    [Fact]
    public void NoVideoReadyOpensTheInfoPanel()
    {
        // With no network, no rewarded video is ready.
        Application.internetReachability = NetworkReachability.NotReachable;
        MainMenu1 menu = Menu();

        menu.ShowRewardedAd();

        Assert.True(menu.videoAddPanel.activeSelf);
        // A video that never played grants no coins.
        Assert.Equal(0, PlayerPrefs.GetInt("tcash"));
        menu.RevardPanel();
        Assert.False(menu.videoAddPanel.activeSelf);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void GunSelectionShowsOnlyItsSpecsWithNoHighlight(int index)
    {
        MainMenu1 menu = Menu();
        menu.MainToGunSelection();
        Assert.True(menu.gunsSlectionPanel.activeSelf);
        Assert.False(AdMob.banners.ContainsKey("TopRightBanner"));

        menu.GunSelection(index);

        // An array of five default bools, all false, means no yellow highlight is left on.
        Assert.Equal(new bool[5], Active(menu.gunYellow));
        // Exactly one spec panel, the one for the chosen index, may be active.
        Assert.Equal(new[] { index }, Array.FindAll(new[] { 0, 1, 2, 3, 4 }, i => menu.gunSpex[i].activeSelf));
        menu.GunSelectionMainTo();
        Assert.False(menu.gunsSlectionPanel.activeSelf);
        Assert.True(AdMob.banners.ContainsKey("TopRightBanner"));
    }

    [Fact]
    public void BuyGunTakesThePriceOrOpensTheNotEnoughMoneyPanel()
    {
        PlayerPrefs.SetInt("tcash", 20000);
        MainMenu1 menu = Menu();

        // Gun 1 costs 25000, more than the 20000 held, so nothing is taken and key "1" stays
        // empty.
        menu.BuyGun(1);
        Assert.True(menu.notEnoughMoneyPanel.activeSelf);
        Assert.Equal(20000, PlayerPrefs.GetInt("tcash"));
        Assert.Equal("", PlayerPrefs.GetString("1"));
        menu.MoneyPanel();
        Assert.False(menu.notEnoughMoneyPanel.activeSelf);

        // Gun 0 costs 15000, so 20000 drops to 5000 and key "0" becomes "true".
        menu.BuyGun(0);
        Assert.Equal(5000, PlayerPrefs.GetInt("tcash"));
        Assert.Equal("true", PlayerPrefs.GetString("0"));
        // The lock button's parent is the gun's card, whose child widgets are looked up by name.
        Transform card = menu.gunslockButtons[0].transform.parent;
        foreach (string widget in new[] { "Buy", "GunPrice", "GunPrice2", "price", "price2", "Gun" })
        {
            Assert.False(card.Find(widget).gameObject.activeSelf);
        }
        Assert.True(card.Find("Play").gameObject.activeSelf);
    }

    [Fact]
    public void PlayFlowGoesFromGunToSettingToLevelToTheGameScene()
    {
        MainMenu1 menu = Menu();
        menu.GunSelectionPlay(2);
        Assert.Equal(2, PlayerPrefs.GetInt("GunSelect"));
        Assert.True(menu.enviromenSelectionPanel.activeSelf);
        menu.EnvirometToGunSelection();
        Assert.True(menu.gunsSlectionPanel.activeSelf && !menu.enviromenSelectionPanel.activeSelf);

        // The chosen setting index decides which level scroll EnviromentGetIndex shows.
        menu.SetEnviroment(1);
        menu.EnviromentGetIndex();
        Assert.Equal(new[] { false, true, false }, Active(menu.levelsScrolls));
        Assert.True(menu.levelSelectionPanel.activeSelf);
        Assert.True(AdMob.banners.ContainsKey("TopRightBanner") && AdMob.banners.ContainsKey("BottomLeftBanner"));
        menu.LevelToEnviromet();
        // Going back to setting selection hides every level scroll.
        Assert.Equal(new[] { false, false, false }, Active(menu.levelsScrolls));
        Assert.True(menu.enviromenSelectionPanel.activeSelf && !menu.levelSelectionPanel.activeSelf);
        menu.EnviromentGetIndex();
        // After going back, EnviromentGetIndex shows scroll 0 rather than the earlier choice of 1.
        Assert.Equal(new[] { true, false, false }, Active(menu.levelsScrolls));

        // With no level chosen, the prompt replaces the second coin label and loading does not
        // start.
        menu.GetLevelIndex();
        Assert.Equal("Please Select The Level", menu.totalScoreText[1].text);
        Assert.False(menu.loadingPanel.activeSelf);

        menu.SetLevel(12);
        Assert.Equal(12, PlayerPrefs.GetInt("level"));
        Assert.DoesNotContain(true, Active(menu.yellow));
        menu.GetLevelIndex();
        // With level 12 stored, loading starts and a centre banner is placed.
        Assert.True(menu.loadingPanel.activeSelf);
        Assert.True(AdMob.banners.ContainsKey("CenterBanner"));
        // The AdMob interstitial is printed during Engine.Run(1); a further Engine.Run(2) reaches
        // "GameScene".
        Assert.Contains("AdMob interstitial shown", Printed(() => Engine.Run(1)));
        Engine.Run(2);
        Assert.Equal("GameScene", Engine.scene);
    }

    [Fact]
    public void LockLevelPunchesItsLockButton()
    {
        // LockLevel(5) punches the Lock child of Level5 in LevelScroll0 to a scale of 4 on each
        // axis.
        Assert.Contains("iTween.PunchScale: Menu/LevelPanel/LevelScroll0/Level5/Lock x=4 y=4 z=4", Printed(() => Menu().LockLevel(5)));
    }

    [Fact]
    public void LinksOpenTheStorePageRatingPageAndGivenAddress()
    {
        MainMenu1 menu = Menu();
        string printed = Printed(() =>
        {
            menu.PakageRedirect();
            menu.RateUs();
            menu.OpenURl("http://localhost/more");
        });

        // Both the store link and the rating link open the store page of the current package name.
        Assert.Equal("Application.OpenURL: market://details?id=" + AdsScript.CurrentGamePackageName + "\n"
            + "Application.OpenURL: market://details?id=" + AdsScript.CurrentGamePackageName + "\n"
            + "Application.OpenURL: http://localhost/more\n", printed);
    }

    [Fact]
    public void SoundMutesAndRestoresAllAudio()
    {
        MainMenu1 menu = Menu();
        menu.Sound(false);
        // Muting sets the global listener volume to 0, and unmuting restores it to 1.
        Assert.Equal(0, AudioListener.volume);
        Assert.True(menu.soundOFF.activeSelf && !menu.soundON.activeSelf);
        menu.Sound(true);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(menu.soundON.activeSelf && !menu.soundOFF.activeSelf);
    }

    [Fact]
    public void QuitPanelOpensClosesAndQuits()
    {
        MainMenu1 menu = Menu();
        menu.QuitPanel();
        Assert.True(menu.quitPanel.activeSelf);
        menu.NoQuit();
        Assert.False(menu.quitPanel.activeSelf);
        menu.YesQuit();
        Assert.True(Engine.quit);
    }
}
