/*
 * Runs a main-menu scene with the platform's UI objects, PlayerPrefs and the Advertisements API.
 * On start it reads PlayerPrefs flags to hide the lock and price widgets of unlocked levels and
 * owned guns, and every frame it copies the saved "tcash" balance into three labels. Button
 * handlers move the player from gun selection to setting selection to level selection, saving
 * "GunSelect", "elevels" and "level" along the way; confirming a level starts a timed coroutine
 * that loads "GameScene". Coins come in from a finished rewarded video and go out through BuyGun,
 * and both paths read and write the same "tcash" key. The flags isEnviromentChosen and isLevel tie
 * each pick to its later confirm call, so a confirm only uses a pick made on this menu instance.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

/// <summary>
/// All inspector arrays must be filled before Start runs. gunsBuyText and gun2BuyText need at least
/// four entries, gunYellow and gunSpex need five, yellow needs thirty and totalScoreText needs
/// three, because these arrays are indexed with fixed numbers.
/// </summary>
public class MainMenu1 : MonoBehaviour {

	/// <summary>
	/// Gun prices, indexed by gun id: id 0 costs 15000 and id 3 costs 45000. Start shows them as
	/// label text. BuyGun indexes this array directly, so any gun id above 3 throws
	/// IndexOutOfRangeException.
	/// </summary>
	int[] lockGunsPrice = new int[]{15000,25000,30000,45000};

	/// <summary>
	/// levelsButtons is read only for its length, which bounds the level-lock loop in Start.
	/// lockButtons is indexed by the same counter and by LockLevel, so it needs at least as many
	/// entries.
	/// </summary>
	public GameObject[] enviromentlevel,levelsButtons,levelsScrolls,lockButtons,gunslockButtons,yellow,enviromenYellow,gunYellow,gunPriceImg,gunSmallLock,gun2PriceImg,
						gunsPlayButtons;
	public GameObject videoAddPanel,screen,levelSelectionPanel,enviromenSelectionPanel,gunsSlectionPanel,videoCompletePanel,soundON,soundOFF,
						quitPanel, loadingPanel, notEnoughMoneyPanel;
	public GameObject[] gunSpex,gunsBuyPriceText;
	/// <summary>
	/// All three totalScoreText labels are overwritten with the balance on every frame by Update.
	/// Index 1 is also hidden by SetLevel and GetLevelIndex and gets the level prompt from
	/// GetLevelIndex.
	/// </summary>
	public Text [] gunsBuyText,totalScoreText,gun2BuyText;
	public GameObject[] linksButton;
	/// <summary>
	/// Scratch value for the level-lock loop in Start; it holds nothing between calls.
	/// </summary>
	string levelStr;

	int totalScore;
	int videoCash;
	/// <summary>
	/// Scratch balance used by HandleShowResult and BuyGun. Each of them reloads it from "tcash"
	/// before use, so no value carries over from one call to the next.
	/// </summary>
	int tCash;
	bool videoAdd;
	GameMainService MainObj;
	/// <summary>
	/// Runs once when the menu loads. It syncs the lock and price widgets with the saved flags,
	/// fills in the price labels and sets up the banners. Nothing here writes PlayerPrefs.
	/// </summary>
	void Start () {
		AdsScript.Heyzap();
		AdsScript.ShowTopRightBanner();
		quitPanel.SetActive (false);
		// The counter starts at 1, so lockButtons[0] is never hidden here and keeps whatever state
		// it has in the scene.
		for (int i = 1; i < levelsButtons.Length; i++) {

			// The key is the level index followed by "unlocked", so level 3 uses "3unlocked". Only
			// the exact string "true" hides the lock. A missing key reads as the default empty
			// string and leaves the lock shown.
			levelStr = PlayerPrefs.GetString (i + "unlocked");
			if (levelStr.Equals ("true")) {
				lockButtons [i].SetActive (false);
			}
		}

		// Gun ownership is stored under the bare index as the key, so gun 2 uses "2" with the
		// value "true", which is the form BuyGun writes. Every loop below checks this same key for
		// its own index, so one flag controls the matching entry in every gun array.
		for (int m = 0; m < gunslockButtons.Length; m++) {
			if (PlayerPrefs.GetString (""+m).Equals ("true")) {
				gunslockButtons [m].SetActive (false);
			}
		}
		for (int j = 0; j < gunsBuyText.Length; j++) {
			if (PlayerPrefs.GetString (""+j).Equals ("true")) {
				gunsBuyText [j].gameObject.SetActive(false);
			}
		}
		for (int k = 0; k < gunPriceImg.Length; k++) {
			if (PlayerPrefs.GetString (""+k).Equals ("true")) {
				gunPriceImg [k].SetActive (false);
			}
		}
		for (int l = 0; l < gunSmallLock.Length; l++) {
			if (PlayerPrefs.GetString (""+l).Equals ("true")) {
				gunSmallLock [l].SetActive (false);
			}
		}
		for (int n = 0; n < gun2PriceImg.Length; n++) {
			if (PlayerPrefs.GetString (""+n).Equals ("true")) {
				gun2PriceImg [n].SetActive (false);
			}
		}

		for (int p = 0; p < gun2BuyText.Length; p++) {
			if (PlayerPrefs.GetString (""+p).Equals ("true")) {
				gun2BuyText [p].gameObject.SetActive(false);

			}
		}
		// This loop works the opposite way from the others: an owned gun gets its play button
		// switched on rather than a widget hidden.
		for (int o = 0; o < gunsPlayButtons.Length; o++) {
			if (PlayerPrefs.GetString (""+o).Equals ("true")) {
				gunsPlayButtons [o].SetActive (true);

			}
		}
		// The labels are filled after the hiding loops, so hidden labels still get their text.
		// Only indexes 0 to 3 are written, one for each price.
		gunsBuyText [0].text = ""+lockGunsPrice[0];
		gunsBuyText [1].text = ""+lockGunsPrice[1];
		gunsBuyText [2].text = ""+lockGunsPrice[2];
		gunsBuyText [3].text = ""+lockGunsPrice[3];

		gun2BuyText [0].text = ""+lockGunsPrice[0];
		gun2BuyText [1].text = ""+lockGunsPrice[1];
		gun2BuyText [2].text = ""+lockGunsPrice[2];
		gun2BuyText [3].text = ""+lockGunsPrice[3];

		// AdsScript.MarketLink is also the prefix PakageRedirect uses, so when it is null the
		// screen object is hidden at start.
		if (AdsScript.MarketLink == null) {
			screen.SetActive (false);
		}
	}
	/// <summary>
	/// The balance is read from PlayerPrefs on every frame instead of being pushed by the code that
	/// changes it. Spending in BuyGun or a reward in HandleShowResult therefore shows up on the
	/// next frame. A missing "tcash" key shows 0.
	/// </summary>
	void Update(){
		totalScoreText [0].text = "" + PlayerPrefs.GetInt ("tcash");
		totalScoreText [1].text = "" + PlayerPrefs.GetInt ("tcash");
		totalScoreText [2].text = "" + PlayerPrefs.GetInt ("tcash");
	}
	/// <summary>
	/// Uses the "rewardedVideo" placement. HandleShowResult is registered as the result callback
	/// only when the ad is ready. When it is not ready, the player sees videoAddPanel instead and
	/// no coins are given.
	/// </summary>
	public void ShowRewardedAd()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
		else{
			videoAddPanel.SetActive(true);
		}
	}
	/// <summary>
	/// Closes the panel that ShowRewardedAd opens when no ad is ready and that HandleShowResult
	/// opens when an ad fails.
	/// </summary>
	public void RevardPanel(){
		videoAddPanel.SetActive (false);

	}
	/// <summary>
	/// The Advertisements API calls this with the outcome of the ad started in ShowRewardedAd. Only
	/// Finished changes any saved value; Skipped just logs.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			// videoCash is an instance field that starts at 0 each time this menu loads, and VCash
			// is overwritten with it rather than added to. Example: with tcash 2000, the first
			// finished video in this visit gives VCash 500 and tcash 2500. A second one gives
			// VCash 1000 and tcash 3000.
			videoCash += 500;

			PlayerPrefs.SetInt ("VCash", videoCash);
			totalScore = PlayerPrefs.GetInt("totalscore");
			// tcash is incremented, so coins spent on guns stay spent.
			tCash = PlayerPrefs.GetInt ("tcash") + 500;
			PlayerPrefs.SetInt ("tcash", tCash);
			// This panel stays open until VideoCompleteOff closes it.
			videoCompletePanel.SetActive (true);
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			// A failed ad reuses the same panel as the not-ready case, and RevardPanel closes it.
			videoAddPanel.SetActive(true);
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}
	/// <summary>
	/// Becomes true only through SetEnviroment and false again in LevelToEnviromet. It starts false
	/// each time the menu loads, even if "elevels" was saved in an earlier session.
	/// </summary>
	bool isEnviromentChosen = false;
	/// <summary>
	/// Saves the chosen index to PlayerPrefs at once. EnviromentGetIndex and LevelToEnviromet later
	/// use it as an index into levelsScrolls, so it must be within that array's range.
	/// </summary>
	public void SetEnviroment(int elevels){
		isEnviromentChosen = true;
		PlayerPrefs.SetInt ("elevels", elevels);
		print (elevels);
	}
	/// <summary>
	/// Exactly one of the two branches runs, because the flag is either true or false. Example:
	/// after SetEnviroment(2), this opens levelsScrolls[2]. Without a pick on this visit, it opens
	/// levelsScrolls[0] even if "elevels" holds 2 from an earlier visit.
	/// </summary>
	public void EnviromentGetIndex(){
		if (isEnviromentChosen == true) {
			levelsScrolls [PlayerPrefs.GetInt ("elevels")].SetActive (true);
			enviromenSelectionPanel.SetActive (false);
			levelSelectionPanel.SetActive (true);
		}
		if (isEnviromentChosen == false) {
			levelsScrolls [0].SetActive (true);
			enviromenSelectionPanel.SetActive (false);
			levelSelectionPanel.SetActive (true);
		}
		// Both banners stay up while the level panel is open. LevelToEnviromet or the Loadding
		// coroutine removes them.
		AdsScript.ShowTopRightBanner ();
		AdsScript.ShowBottomLeftBanner ();
	}
	/// <summary>
	/// Marks that SetLevel has run since the last confirm. GetLevelIndex checks it and clears it
	/// before loading.
	/// </summary>
	bool isLevel = false;
	/// <summary>
	/// Called when a level button is pressed. It arms GetLevelIndex, hides the prompt label, clears
	/// the highlights and saves the chosen level index.
	/// </summary>
	public void SetLevel(int gameLevel){
		isLevel = true;
		if (isLevel == true) {
			totalScoreText [1].gameObject.SetActive (false);
		}

		// Each case from 0 to 29 turns off the same thirty highlights, yellow[0] to yellow[29], so
		// the result does not depend on which level was picked. Any other value matches no case
		// and clears nothing.
		switch (gameLevel) {
		case (0):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (1):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (2):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (3):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (4):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (5):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (6):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (7):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (8):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (9):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (10):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (11):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (12):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (13):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (14):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (15):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (16):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (17):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (18):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (19):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (20):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (21):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (22):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (23):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (24):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (25):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (26):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (27):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (28):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		case (29):
			yellow [0].SetActive (false);
			yellow [1].SetActive (false);
			yellow [2].SetActive (false);
			yellow [3].SetActive (false);
			yellow [4].SetActive (false);
			yellow [5].SetActive (false);
			yellow [6].SetActive (false);
			yellow [7].SetActive (false);
			yellow [8].SetActive (false);
			yellow [9].SetActive (false);
			yellow [10].SetActive (false);
			yellow [11].SetActive (false);
			yellow [12].SetActive (false);
			yellow [13].SetActive (false);
			yellow [14].SetActive (false);
			yellow [15].SetActive (false);
			yellow [16].SetActive (false);
			yellow [17].SetActive (false);
			yellow [18].SetActive (false);
			yellow [19].SetActive (false);
			yellow [20].SetActive (false);
			yellow [21].SetActive (false);
			yellow [22].SetActive (false);
			yellow [23].SetActive (false);
			yellow [24].SetActive (false);
			yellow [25].SetActive (false);
			yellow [26].SetActive (false);
			yellow [27].SetActive (false);
			yellow [28].SetActive (false);
			yellow [29].SetActive (false);
			break;
		}
		// The level is saved without a range check, so an index outside 0 to 29 is still stored.
		PlayerPrefs.SetInt("level", gameLevel);

	}
	/// <summary>
	/// Confirm handler for the level panel. Without a SetLevel call since the last load attempt, it
	/// puts the prompt into totalScoreText[1] and stays on the menu.
	/// </summary>
	public void GetLevelIndex(){
		if (isLevel == false) {
			totalScoreText [1].text = "Please Select The Level";
		} 
		else {
			totalScoreText [1].gameObject.SetActive (false);
			isLevel = false;
			// The coroutine is started by its name as a string, so renaming Loadding breaks this
			// call without any compile error.
			StartCoroutine("Loadding");
		}
	}
	/// <summary>
	/// Each branch clears all five gunYellow highlights and shows only the spec panel matching the
	/// index. For example, index 3 turns on gunSpex[3] and turns off the other four. An index
	/// outside 0 to 4 matches no branch and leaves everything as it is.
	/// </summary>
	public void GunSelection(int index){
		if (index == 0) {
			gunYellow [0].SetActive (false);
			gunYellow [1].SetActive (false);
			gunYellow [2].SetActive (false);
			gunYellow [3].SetActive (false);
			gunYellow [4].SetActive (false);
			gunSpex [0].SetActive (true);
			gunSpex [1].SetActive (false);
			gunSpex [2].SetActive (false);
			gunSpex [3].SetActive (false);
			gunSpex [4].SetActive (false);
		}
		if (index == 1) {
			gunYellow [0].SetActive (false);
			gunYellow [1].SetActive (false);
			gunYellow [2].SetActive (false);
			gunYellow [3].SetActive (false);
			gunYellow [4].SetActive (false);
			gunSpex [0].SetActive (false);
			gunSpex [1].SetActive (true);
			gunSpex [2].SetActive (false);
			gunSpex [3].SetActive (false);
			gunSpex [4].SetActive (false);
		}
		if (index == 2) {
			gunYellow [0].SetActive (false);
			gunYellow [1].SetActive (false);
			gunYellow [2].SetActive (false);
			gunYellow [3].SetActive (false);
			gunYellow [4].SetActive (false);
			gunSpex [0].SetActive (false);
			gunSpex [1].SetActive (false);
			gunSpex [2].SetActive (true);
			gunSpex [3].SetActive (false);
			gunSpex [4].SetActive (false);
		}
		if (index == 3) {
			gunYellow [0].SetActive (false);
			gunYellow [1].SetActive (false);
			gunYellow [2].SetActive (false);
			gunYellow [3].SetActive (false);
			gunYellow [4].SetActive (false);
			gunSpex [0].SetActive (false);
			gunSpex [1].SetActive (false);
			gunSpex [2].SetActive (false);
			gunSpex [3].SetActive (true);
			gunSpex [4].SetActive (false);
		}
		if (index == 4) {
			gunYellow [0].SetActive (false);
			gunYellow [1].SetActive (false);
			gunYellow [2].SetActive (false);
			gunYellow [3].SetActive (false);
			gunYellow [4].SetActive (false);
			gunSpex [0].SetActive (false);
			gunSpex [1].SetActive (false);
			gunSpex [2].SetActive (false);
			gunSpex [3].SetActive (false);
			gunSpex [4].SetActive (true);
		}
	}
	/// <summary>
	/// Opens the gun panel and drops the top-right banner while it is open. GunSelectionMainTo
	/// reverses both.
	/// </summary>
	public void MainToGunSelection(){
		AdsScript.RemoveTopRightBanner ();
		gunsSlectionPanel.SetActive (true);
		// ReachableViaLocalAreaNetwork means a Wi-Fi or cable connection. On a carrier data
		// connection or with no connection, the screen object keeps its current state.
		if(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork){
			screen.SetActive (false);
		}
	}
	/// <summary>
	/// Closes the gun panel and brings back the top-right banner that MainToGunSelection removed.
	/// </summary>
	public void GunSelectionMainTo(){
		AdsScript.ShowTopRightBanner ();
		gunsSlectionPanel.SetActive (false);
	}
	/// <summary>
	/// Goes back from setting selection to the gun panel. It changes no saved values and no
	/// banners.
	/// </summary>
	public void EnvirometToGunSelection(){
		enviromenSelectionPanel.SetActive (false);
		gunsSlectionPanel.SetActive (true);
	}
	/// <summary>
	/// Goes back from the level panel to the setting panel. The two banners removed here are the
	/// ones EnviromentGetIndex showed.
	/// </summary>
	public void LevelToEnviromet(){
		AdsScript.RemoveTopRightBanner ();
		AdsScript.RemoveBottomLeftBanner ();
		levelSelectionPanel.SetActive (false);
		enviromenSelectionPanel.SetActive (true);
		// The scroll that is closed is the one EnviromentGetIndex opened. The flag is cleared so the
		// next EnviromentGetIndex falls back to scroll 0 unless a setting is picked again.
		int openScroll = isEnviromentChosen ? PlayerPrefs.GetInt ("elevels") : 0;
		levelsScrolls [openScroll].SetActive (false);
		isEnviromentChosen = false;
	}
	/// <summary>
	/// Builds the target by joining AdsScript.MarketLink and AdsScript.CurrentGamePackageName with
	/// no separator, so MarketLink must already end in whatever the package name needs in front of
	/// it.
	/// </summary>
	public void PakageRedirect(){
		Application.OpenURL (AdsScript.MarketLink + AdsScript.CurrentGamePackageName);
	}
	/// <summary>
	/// Opens a fixed store URI for this app's own listing; it does not use AdsScript.MarketLink.
	/// </summary>
	public void RateUs(){
		Application.OpenURL ("market://details?id=com.syletia.counterterrorismgunshoot");
	}
	/// <summary>
	/// Passes the string through unchanged, so a button can set its own target in the inspector.
	/// </summary>
	public void OpenURl(string url){
		Application.OpenURL (url);
	}
	/// <summary>
	/// The argument says whether sound is currently muted, so it must be supplied by the caller.
	/// Passing false mutes sound and shows the off icon; passing true sets the volume back to 1 and
	/// shows the on icon.
	/// </summary>
	public void Sound(bool mutedSound){
		if (mutedSound == false) {
			print ("On");
			// AudioListener.volume is global, so this mute affects every audio source, including
			// any in a later scene, until something sets it again.
			AudioListener.volume = 0;
			mutedSound = true;
			soundOFF.SetActive (true);
			soundON.SetActive (false);
		} else {
			print ("Off");
			AudioListener.volume = 1;
			mutedSound = false;
			soundOFF.SetActive (false);
			soundON.SetActive (true);

		}
	}
	public void YesQuit(){
		Application.Quit ();
	}
	/// <summary>
	/// Shows the quit confirmation panel. Start hides it, and NoQuit hides it again; YesQuit closes
	/// the app.
	/// </summary>
	public void QuitPanel(){
		quitPanel.SetActive (true);
	}
	public void NoQuit(){
		quitPanel.SetActive (false);
	}
	/// <summary>
	/// Used for a locked level button. It plays an iTween punch-scale on the matching lock object,
	/// with 4 given as a string for each axis, and unlocks nothing.
	/// </summary>
	public void LockLevel(int levelLock){
		iTween.PunchScale (lockButtons [levelLock], iTween.Hash ("x","4","y","4","z","4"));
	}
	/// <summary>
	/// Buys the gun at gunId if the saved balance covers its price. On success it deducts and saves
	/// the price, swaps that gun's buy widgets for its play button and saves the ownership flag
	/// that Start checks. On failure it shows notEnoughMoneyPanel.
	/// </summary>
	public void BuyGun(int gunId){
		tCash = PlayerPrefs.GetInt ("tcash");
		bool bought = false;
		// The comparison is inclusive. Example: with a balance of 15000, gun 0 is bought and 0 is
		// saved. With a balance of 20000, gun 1 (25000) is refused and the balance is left
		// unchanged.
		if (tCash >= lockGunsPrice [gunId]) {
			tCash -= lockGunsPrice [gunId];
			PlayerPrefs.SetInt ("tcash", tCash);
			// These widgets are found by exact child name under the parents of the gun's lock
			// button and of its two price labels. Transform.Find returns null when a name is
			// absent, and the .gameObject access then throws, so the scene hierarchy must keep
			// these seven names.
			GameObject buyButton = gunslockButtons [gunId].transform.parent.Find ("Buy").gameObject;
			GameObject gunPrice = gunsBuyText [gunId].transform.parent.Find ("GunPrice").gameObject;
			GameObject gunPrice2 = gun2BuyText [gunId].transform.parent.Find ("GunPrice2").gameObject;
			GameObject price = gunsBuyText [gunId].transform.parent.Find ("price").gameObject;
			GameObject price2 = gun2BuyText [gunId].transform.parent.Find ("price2").gameObject;
			GameObject gun = gunsBuyText [gunId].transform.parent.Find ("Gun").gameObject;
			GameObject playButton = gunslockButtons [gunId].transform.parent.Find ("Play").gameObject;
			playButton.SetActive (true);
			gun.SetActive (false);
			price.SetActive (false);
			price2.SetActive (false);
			gunPrice.SetActive (false);
			gunPrice2.SetActive (false);
			buyButton.SetActive (false);
			// Only the widgets found above change now. The gunSmallLock and gun2PriceImg arrays
			// are updated from this flag the next time Start runs.
			PlayerPrefs.SetString (""+gunId, "true");
			bought = true;
		}
		print (tCash);
		// The panel is always set to match this attempt, so an earlier refusal message closes
		// after a successful buy.
		if (!bought) {
			notEnoughMoneyPanel.SetActive (true);
		} else {
			notEnoughMoneyPanel.SetActive (false);
		}

	}
	/// <summary>
	/// Closes the not-enough-money panel opened by BuyGun.
	/// </summary>
	public void MoneyPanel(){
		notEnoughMoneyPanel.SetActive (false);
	}
	/// <summary>
	/// Closes the panel HandleShowResult opens after a finished video.
	/// </summary>
	public void VideoCompleteOff(){
		videoCompletePanel.SetActive (false);
	}
	/// <summary>
	/// Saves the chosen gun id under "GunSelect" and moves on to setting selection. This id is not
	/// checked against ownership here.
	/// </summary>
	public void GunSelectionPlay(int playGunId){
		PlayerPrefs.SetInt ("GunSelect", playGunId);
		gunsSlectionPanel.SetActive (false);
		enviromenSelectionPanel.SetActive (true);
	}
	/// <summary>
	/// Runs after a level is confirmed. It clears the menu banners, shows the loading panel, runs a
	/// center banner and another AdsScript ad call in timed steps, then loads the game scene.
	/// </summary>
	IEnumerator Loadding(){
		AdsScript.RemoveTopRightBanner ();
		AdsScript.RemoveBottomLeftBanner ();

		loadingPanel.SetActive (true);
		AdsScript.ShowCenterBanner ();
		// WaitForSeconds uses scaled time, so these waits last about three seconds in total at a
		// time scale of 1, and they would never finish if Time.timeScale were 0.
		yield return new WaitForSeconds (1);
		AdsScript.ShowAdmob ();
		yield return new WaitForSeconds (2);
		AdsScript.RemoveCenterBanner ();

		Debug.Log ("loading main scene");
		// Loads by scene name, so "GameScene" must be in the build's scene list. This menu object
		// is destroyed with the old scene unless something else keeps it alive.
		SceneManager.LoadScene ("GameScene");
		yield break;
	}
}
