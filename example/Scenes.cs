/*
 * Register maps each scene name to a builder, which Engine.Load runs after it clears the old
 * scene's behaviours and coroutines, so each load builds the objects and inspector fields anew.
 * Loading gets just the ad manager. MainMenu gets the ad manager, the back-key plug-in and a Menu
 * object, and fills the MainMenu1 fields by direct assignment with objects parented under the
 * menu's own transform. The second GameObject argument sets each object's starting active state,
 * which decides which panels show first.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the scenes "Loading" and "MainMenu": builds their objects and fills the
/// inspector fields, as the Unity scenes do. Each object is named after what it is.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Settings times LevelsPerSetting gives 3 × 10 = 30 level buttons. Guns is one more than
    /// BuyableGuns, so there are five gun highlights and spec panels but only four buy cards.
    /// </summary>
    public const int Settings = 3, LevelsPerSetting = 10, BuyableGuns = 4, Guns = 5;

    public static void Register()
    {
        // The Loading scene holds only the ad manager: its Awake runs inside this call, and its
        // Start runs on the first Frame after the load.
        Engine.scenes["Loading"] = () => new GameObject("AdsManager").AddComponent<AdsScript>();
        Engine.scenes["MainMenu"] = BuildMainMenu;
    }

    static void BuildMainMenu()
    {
        // The ad manager comes first, so that its Start runs before the menu's.
        new GameObject("AdsManager").AddComponent<AdsScript>();
        new GameObject("BackKey").AddComponent<StartAppBackPlugin>();
        // AddComponent runs MainMenu1's Awake here, before any field below is assigned, so Awake
        // sees them unset; its Start waits for the first frame, after the whole build.
        MainMenu1 menu = new GameObject("Menu").AddComponent<MainMenu1>();
        // The menu's transform stands in for the canvas. Transform.Path joins parent names, so a
        // panel here prints as "Menu/Screen".
        Transform canvas = menu.transform;
        menu.screen = new GameObject("Screen", true, canvas);
        menu.quitPanel = new GameObject("QuitPanel", true, canvas);
        // Panels created inactive stay hidden until the menu's code calls SetActive on them.
        menu.videoAddPanel = new GameObject("VideoInfoPanel", false, canvas);
        menu.videoCompletePanel = new GameObject("VideoCompletePanel", false, canvas);
        menu.loadingPanel = new GameObject("LoadingPanel", false, canvas);
        menu.notEnoughMoneyPanel = new GameObject("NotEnoughMoneyPanel", false, canvas);
        menu.soundON = new GameObject("SoundOnIcon", true, canvas);
        menu.soundOFF = new GameObject("SoundOffIcon", false, canvas);
        menu.linksButton = new GameObject[] { new GameObject("MoreGamesButton", true, canvas), new GameObject("RateUsButton", true, canvas) };

        Transform settingPanel = (menu.enviromenSelectionPanel = new GameObject("SettingPanel", false, canvas)).transform;
        Transform levelPanel = (menu.levelSelectionPanel = new GameObject("LevelPanel", false, canvas)).transform;
        // All three coin texts are named "Coins", but each one's path differs, such as
        // "Menu/LevelPanel/Coins", so their printed text changes stay distinct.
        menu.totalScoreText = new Text[]
        {
            new GameObject("Coins", true, canvas).AddComponent<Text>(),
            new GameObject("Coins", true, levelPanel).AddComponent<Text>(),
            new GameObject("Coins", true, settingPanel).AddComponent<Text>()
        };
        menu.enviromentlevel = new GameObject[Settings];
        menu.enviromenYellow = new GameObject[Settings];
        menu.levelsScrolls = new GameObject[Settings];
        for (int e = 0; e < Settings; e++)
        {
            menu.enviromentlevel[e] = new GameObject("Setting" + e, true, settingPanel);
            // Each setting's yellow highlight starts hidden as a child of that setting's button.
            menu.enviromenYellow[e] = new GameObject("Yellow", false, menu.enviromentlevel[e].transform);
            menu.levelsScrolls[e] = new GameObject("LevelScroll" + e, false, levelPanel);
        }
        int levels = Settings * LevelsPerSetting;
        menu.levelsButtons = new GameObject[levels];
        menu.lockButtons = new GameObject[levels];
        menu.yellow = new GameObject[levels];
        for (int i = 0; i < levels; i++)
        {
            // Level i is placed under scroll i / 10: level 23 goes under LevelScroll2, level 9
            // under LevelScroll0.
            menu.levelsButtons[i] = new GameObject("Level" + i, true, menu.levelsScrolls[i / LevelsPerSetting].transform);
            menu.lockButtons[i] = new GameObject("Lock", true, menu.levelsButtons[i].transform);
            menu.yellow[i] = new GameObject("Yellow", true, menu.levelsButtons[i].transform);
        }

        Transform gunPanel = (menu.gunsSlectionPanel = new GameObject("GunPanel", false, canvas)).transform;
        menu.gunYellow = new GameObject[Guns];
        menu.gunSpex = new GameObject[Guns];
        for (int g = 0; g < Guns; g++)
        {
            menu.gunYellow[g] = new GameObject("GunHighlight" + g, true, gunPanel);
            // Only gun 0's spec panel starts active; the others start hidden.
            menu.gunSpex[g] = new GameObject("GunSpecs" + g, g == 0, gunPanel);
        }
        menu.gunslockButtons = new GameObject[BuyableGuns];
        menu.gunsPlayButtons = new GameObject[BuyableGuns];
        menu.gunPriceImg = new GameObject[BuyableGuns];
        menu.gunSmallLock = new GameObject[BuyableGuns];
        menu.gun2PriceImg = new GameObject[BuyableGuns];
        menu.gunsBuyPriceText = new GameObject[BuyableGuns];
        menu.gunsBuyText = new Text[BuyableGuns];
        menu.gun2BuyText = new Text[BuyableGuns];
        for (int g = 0; g < BuyableGuns; g++)
        {
            // BuyGun finds the card's widgets by these names under the card.
            Transform card = new GameObject("GunCard" + g, true, gunPanel).transform;
            menu.gunslockButtons[g] = new GameObject("Lock", true, card);
            // No field keeps the Buy object, so it can only be reached through its name under the
            // card.
            new GameObject("Buy", true, card);
            // Each card starts with its lock shown and its Play button hidden.
            menu.gunsPlayButtons[g] = new GameObject("Play", false, card);
            menu.gunPriceImg[g] = new GameObject("GunPrice", true, card);
            menu.gunSmallLock[g] = new GameObject("Gun", true, card);
            menu.gun2PriceImg[g] = new GameObject("GunPrice2", true, card);
            menu.gunsBuyText[g] = new GameObject("price", true, card).AddComponent<Text>();
            menu.gun2BuyText[g] = new GameObject("price2", true, card).AddComponent<Text>();
            // This array and gunsBuyText refer to the same object on each card, so showing or
            // hiding one changes the other.
            menu.gunsBuyPriceText[g] = menu.gunsBuyText[g].gameObject;
        }
    }
}
