using System;
using System.IO;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The scripts and the stand-ins keep their state in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a new run of the example: empty PlayerPrefs, no ads up, Wi-Fi, the
/// game-data stand-in serving the stubs' data file, the example's scenes, and the printed lines
/// captured.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected static readonly string GameData = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "gamedata.json"));
    static readonly string PackageName = AdsScript.CurrentGamePackageName;
    static readonly string ServiceUrl = GameDataService.Start(PackageName, GameData);
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        AdsScript.IsAdRemoved = false;
        AdsScript.IsSplashShow = true;
        AdsScript.GameMainService = null;
        AdsScript.CurrentGamePackageName = PackageName;
        ServiceCalling.ServiceUrl = ServiceUrl;
        admob.Admob.instance = null;
        Advertisement.initialized = false;
        HeyzapAds.started = HZInterstitialAd.available = HZVideoAd.available = false;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        AudioListener.volume = 1;
        Engine.quit = false;
        Scenes.Register();
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected static admob.Admob AdMob
    {
        get { return admob.Admob.Instance(); }
    }

    /// <summary>
    /// Loads the scene and runs its first frame, where the scripts start.
    /// </summary>
    protected static T Load<T>(string scene) where T : MonoBehaviour
    {
        Engine.Load(scene);
        Engine.Frame();
        return (T)Engine.Find(typeof(T));
    }

    /// <summary>
    /// The menu as a player reaches it: from "Loading", past the splash.
    /// </summary>
    protected static MainMenu1 Menu()
    {
        Load<AdsScript>("Loading");
        Engine.Run(2);
        Engine.Frame();
        Assert.Equal("MainMenu", Engine.scene);
        return (MainMenu1)Engine.Find(typeof(MainMenu1));
    }

    /// <summary>
    /// The lines printed while the action runs.
    /// </summary>
    protected string Printed(Action action)
    {
        int start = output.GetStringBuilder().Length;
        action();
        return output.ToString().Substring(start);
    }
}
