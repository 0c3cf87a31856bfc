/// <summary>
/// The game-data service's answer for one game, as AdsScript.Start reads it from the JSON.
/// </summary>
public class GameMainService
{
    public GameDetails GameDetails;
}

/// <summary>
/// The ad network IDs of one game and whether each network is switched on.
/// </summary>
public class GameDetails
{
    public string AdMobIntersitialID;
    public string UnityID;
    public string HeyzAppID;
    public string AdmobBannerID;
    public bool AdMobActive;
    public bool UnityActive;
    public bool HeyzAppActive;
}
