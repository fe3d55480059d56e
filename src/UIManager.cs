/*
 * Drives the game's NGUI screens: the start menu and level pager, the bike carousel, the loading
 * screen, the in-game HUD, pause, game over and the level-complete tally, plus Google Mobile Ads
 * banners and interstitials. Awake publishes the instance and reads progress from PlayerPrefs.
 * Start caches the TweenPosition components that OnPlay, OnBack and Update use, so those must not
 * run before Start. A run goes from OnLevelSelect or OnNextLevel through the LoadLevel coroutine,
 * or from OnReplay through FadeInOut, then OnGameComplete starts ScoreCounting, which awards stars
 * and passes the result to DataManager. The static level fields, isGameStart and BikeController's
 * static score and coin counters outlive a scene load.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;

[System.Serializable]
public class UIManager: MonoBehaviour {

	/// <summary>
	/// Set false while a level loads or a bike is regenerated and after completion, and true once
	/// the in-game panel is up.
	/// </summary>
	public static bool isGameStart;
	public UIScrollView levelScrollView;
	public UIPanel homePanel, levelPanel, mainPanel, loadingpanel,inGamePlayPanel,pausePanel,levelCompletePanel,gameOverPanel,fadepanel,bikeSelectionPanel,instructionPanel;
	public GameObject setting,home;
	public UISprite checkmarkON, checkmarkOFF;
	public GameObject [] Levels;
	/// <summary>
	/// Indexed by currentLevel - 1, so entry 0 belongs to Level1; too short an array throws in
	/// ScoreCounting.
	/// </summary>
	public int [] minScore;
	/// <summary>
	/// Also indexed by currentLevel - 1; feeds the "collected/total" coin label shown when a level
	/// starts.
	/// </summary>
	public int [] coinsPerLevel;
	/// <summary>
	/// Every bike is shifted together by 1000 units per arrow press, so only their relative layout
	/// matters.
	/// </summary>
	public List<Transform>Bikes;
    public UILabel flipLabel,levelDisplay,collectedCoins,scoreDisplay;
	public Transform coinImage;
	public GameObject levelScreen1,levelScreen2,levelScreen3;
    public UISlider loadingSlider;
    public Transform leftArrow, rightArrow,bikeLeftArrow,bikeRightArrow,play,settings,upgrades;
	/// <summary>
	/// Assigned in Awake, so the most recently awakened UIManager wins.
	/// </summary>
	public static UIManager instance = null;
	public GameObject NextlevelButton;
    #region TweenPosition for main level Screen
    TweenPosition homePanelPosition, levelPanelPosition, playPosition, settingsPosition, upgradesPosition;
    #endregion
    
    /// <summary>
    /// One past the stored "LevelCompleted" value, or 1 when nothing is stored; ScoreCounting
    /// replaces it with DataManager's result.
    /// </summary>
    int reachedLevelNumber;
	
	public static string currentLevelName;
	/// <summary>
	/// Parsed from currentLevelName after its first five characters, e.g. "Level12" gives 12; both
	/// are static so they survive the scene load.
	/// </summary>
	public static int currentLevel;
	DataStore ds;
	string data;
    bool canContinueOnEscape;
    /// <summary>
    /// True when no carousel move is running; the bike arrow handlers ignore presses while it is
    /// false.
    /// </summary>
    public static bool isLeftOrRight;
    /// <summary>
    /// Index of the shown bike; Update hides the arrow at each end so it stays within
    /// 0..Bikes.Count - 1.
    /// </summary>
    public int bikeCounter;
	public bool isRepositionedBike; 
	public Vector3 newBikePos;
    public UISlider Temp;
    /// <summary>
    /// Set once an interstitial has been attempted for the current run and cleared when a level is
    /// loaded again, so a level shows at most one.
    /// </summary>
    bool LevelCompleteCheck;

	void OnApplicationPause(bool pauseStatus) {

		

	}
	
	void Awake(){
        #region ins is null
        if (Application.internetReachability != NetworkReachability.NotReachable&& Application.platform!= RuntimePlatform.WindowsEditor)
        {
            
           
        }
        #endregion

        // Caps rendering at 60 frames per second.
        Application.targetFrameRate = 60;
		instance = this;
		if(PlayerPrefs.HasKey ("LevelCompleted")){
			reachedLevelNumber  = PlayerPrefs.GetInt("LevelCompleted") + 1;
		}
		else{
			reachedLevelNumber = 1;
		}

		// Passes the reached level to DataManager before any screen handler runs.
		DataManager.OnStart(reachedLevelNumber);
		isGameStart = false;
	}
    /// <summary>
    /// Static, so it keeps counting across scene reloads; it is reset to 0 each time it reaches 2.
    /// </summary>
    static int launchCount = 0;
    /// <summary>
    /// Counts OnGameComplete calls; it returns to 0 at 5 only when the online branch there runs.
    /// </summary>
    int count = 0;
	void Start() {            
        if (Application.internetReachability != NetworkReachability.NotReachable && Application.platform != RuntimePlatform.WindowsEditor)
        {
            launchCount++;
            if (launchCount == 2)
            {
                launchCount = 0;
            }

        }
        #region Setting up Tween Animations on Main Panel
        // Cached here because OnPlay, OnBack and the Escape check in Update read these tweens.
        homePanelPosition = homePanel.GetComponent<TweenPosition>();
        levelPanelPosition = levelPanel.GetComponent<TweenPosition>();
        playPosition = play.GetComponent<TweenPosition>();
        settingsPosition = settings.GetComponent<TweenPosition>();
        upgradesPosition = upgrades.GetComponent<TweenPosition>();
        // The level pager starts at its first page, where there is nothing to the left.
        leftArrow.gameObject.SetActive(false);
        #endregion
        // Seeds the sound preference once; OnSoundOnOff overwrites it later.
        if (!PlayerPrefs.HasKey("SOUND"))
        {
            PlayerPrefs.SetString("SOUND", "ON");
        }
        isLeftOrRight = true;
    }

	void Update () {
		
		// The first checks are independent ifs run in order, so one Escape press can trigger more than
		// one of them.
		if(Input.GetKeyDown(KeyCode.Escape)){

			
			if( inGamePlayPanel.gameObject.activeSelf){
				OnPause();
				// canContinueOnEscape is cleared here and turns true only after that delay, so the
				// Escape press that paused cannot also hit the continue check below, even after a
				// pause that the continue button ended.
				canContinueOnEscape = false;
				StartCoroutine("FalseBooleanValue");
			}
			if(levelPanel.alpha==1){
				OnBack();
			}
			if(pausePanel.gameObject.activeSelf && canContinueOnEscape){
				OnContinue();
				canContinueOnEscape = false;
			}
			if(setting.activeSelf){
				OnSettingBack();
			}
			// Scene index 0 is the start scene; Escape there exits the app unless it closed the
			// settings or the level panel is in.
			else if(Application.loadedLevel <1 && levelPanelPosition.tweenFactor == 0){
				Application.Quit();
			}	
		}
		
		scoreDisplay.text = BikeController.score.ToString();
		#region Left and Right arrow in Level selection panel
		// Pages are 1000 units apart, so targets run 0, -1000, -2000: above -1 is the first page
		// and below -1900 the last.
		if(SpringPanel.instance.target.x>-1){
			leftArrow.gameObject.SetActive(false);
			rightArrow.gameObject.SetActive(true);
		}
		else if(SpringPanel.instance.target.x<-1900){
			leftArrow.gameObject.SetActive(true);
			rightArrow.gameObject.SetActive(false);
		}
		else{
			leftArrow.gameObject.SetActive(true);
			rightArrow.gameObject.SetActive(true);
		}
		// With three bikes, index 2 hides the right arrow and index 0 hides the left.
		if(bikeCounter == Bikes.Count -1){
			bikeRightArrow.gameObject.SetActive(false);
		}
		else{
			bikeRightArrow.gameObject.SetActive(true);
		}
		if(bikeCounter == 0){
			bikeLeftArrow.gameObject.SetActive(false);
		}
		else{
			bikeLeftArrow.gameObject.SetActive(true);
		}
		#endregion
    }
	
	public void OnupGrade(){
		homePanel.gameObject.SetActive(false);
		bikeSelectionPanel.gameObject.SetActive(true);
	}
	/// <summary>
	/// WaitForSeconds uses scaled time, and OnPause has just set timeScale to 0.000001, so this
	/// wait of 0.000001 seconds takes about one real second.
	/// </summary>
	IEnumerator FalseBooleanValue(){
		
		yield return new WaitForSeconds(0.000001f);
		canContinueOnEscape = true;
		
	}
	public void OnLevelSelect(){

		
		
		// Proceeds only when the pressed button's second child is inactive.
		if(!UIButton.current.transform.GetChild(1).gameObject.activeSelf){
		currentLevelName = UIButton.current.name;
		// The button name must be "Level" followed by digits, or int.Parse throws.
		currentLevel = int.Parse(currentLevelName.Substring(5));
			
		loadingpanel.gameObject.SetActive(true);
		StartCoroutine("LoadLevel");
		// Alpha 0 hides the menus during loading; LoadLevel restores it after deactivating them.
		levelPanel.alpha =0;
		homePanel.alpha =0;
		}
		
	}
	
	/// <summary>
	/// The slider shows invented progress, not the async operation's: each frame adds deltaTime
	/// times a random value in [0, 0.5), about 0.25 per second on average, so roughly four seconds
	/// to fill.
	/// </summary>
	IEnumerator LoadLevel(){
	
		levelDisplay.text = "Level " + currentLevel;
		Application.LoadLevelAsync(currentLevelName);
		// The loop ends only when the value reads exactly 1.
		while(loadingSlider.value !=1){
			loadingSlider.value +=Time.deltaTime * Random.Range(0,0.5f);
			yield return 0;
		}
		yield return new WaitForSeconds(0.5f);
		levelPanel.gameObject.SetActive(false);
		homePanel.gameObject.SetActive(false);
		loadingpanel.gameObject.SetActive(false);
		mainPanel.gameObject.SetActive(false);
		BikeController.coinsCollected=0;
		BikeController.score = 0;
		levelPanel.alpha =1;
		homePanel.alpha =1;
		inGamePlayPanel.gameObject.SetActive(true);
        isGameStart = true;
        SoundManger.instance.EngineSound();
		BikeController.score = 0;
		BikeController.coinsCollected=0;
		// For example, with 15 coins in the level this shows "0/15".
		collectedCoins.text = 0 + "/" +coinsPerLevel[currentLevel-1];
		// The instruction panel opens automatically only on the first level start ever, tracked by
		// this PlayerPrefs key.
		if(!PlayerPrefs.HasKey("isForFirstTime")){
			instructionPanel.gameObject.SetActive(true);
			PlayerPrefs.SetInt("isForFirstTime",1);
		}

        if (Application.internetReachability != NetworkReachability.NotReachable && Application.platform != RuntimePlatform.WindowsEditor)
        {
            // RequestBanner replaces any earlier banner, so repeated loads keep a single banner.
            RequestBanner();
            this.bannerView.Show();
            RequestInterstitial();
            LevelCompleteCheck = false;
        }
	}

	public void OnHelp(){
		
		homePanel.gameObject.SetActive(false);
		instructionPanel.gameObject.SetActive(true);
		// Child 1 is switched on only for the menu help path and switched off again in OnHelpback.
		instructionPanel.transform.GetChild(1).gameObject.SetActive(true);
	}
	
	public void OnHelpback(){
		instructionPanel.transform.GetChild(1).gameObject.SetActive(false);
		homePanel.gameObject.SetActive(true);
		instructionPanel.gameObject.SetActive(false);
		
	}
	public void OnMoreGames(){
    }
	public void OnReview(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikegame");
	}
	public void OnNextLevel(){
		BikeController.score = 0;
		BikeController.coinsCollected=0;
		ResetStars();
		// Resetting the slider to 0 lets LoadLevel's fill loop run again.
		loadingSlider.value = 0;
		mainPanel.gameObject.SetActive(true);
		loadingpanel.gameObject.SetActive(true);
		levelCompletePanel.alpha = 0;
		// Rebuilds the next name from the current one, e.g. "Level4" becomes "Level5".
		currentLevel = int.Parse(currentLevelName.Substring(5));
        currentLevel++;
		currentLevelName = "Level" + currentLevel;
		Debug.Log ("OnNext");
		StartCoroutine("LoadLevel");
	}

	public void OnBack(){
		// Reverses the slide that OnPlay started; the 0.8, 1 and 1.2 second delays bring the three
		// menu buttons back one after another.
		homePanelPosition.PlayReverse();
		levelPanelPosition.PlayReverse();
		playPosition.delay = 0.8f;
		settingsPosition.delay = 1f;
		upgradesPosition.delay = 1.2f;
		playPosition.Play();
		settingsPosition.Play();
		upgradesPosition.Play();
	}
	
	public void OnRepos(){
		// Gameplay stays off until WaitToRegenerateBike's delay passes, giving the new bike time
		// to appear.
		isGameStart = false;
		BikeController.instance.characterRagdoll.SetActive(false);
		gameOverPanel.gameObject.SetActive(false);
		inGamePlayPanel.gameObject.SetActive(true);
		GameManager.instance.GenrateNewBike();
        SoundManger.instance.EngineSound();
        StartCoroutine(WaitToRegenerateBike());
	}
	IEnumerator WaitToRegenerateBike(){
		// Counts scaled time, so the 0.7-second wait stretches if timeScale is below 1.
		float i = 0;
		while(i <0.7f){
			i +=Time.deltaTime;
			yield return 0;
		}
		isGameStart = true;
	}
	public void OnReset(){
		
		// Scene index 0 is the start scene.
		Application.LoadLevel(0);
	}

	public void OnSettingBack(){
		home.SetActive(true);
		setting.SetActive(false);
	}
	
	public void OnSetting(){
		home.SetActive(false);
		setting.SetActive(true);
	
	}

	public void OnPlay(){

        #region Play Event Handling
        levelPanel.gameObject.SetActive(true);
        // Unlike OnBack, every button uses the same 0.8-second delay, so they leave together.
        playPosition.delay = 0.8f;
        settingsPosition.delay = 0.8f;
        upgradesPosition.delay = 0.8f;
        playPosition.PlayReverse();
        settingsPosition.PlayReverse();
        upgradesPosition.PlayReverse();
        homePanelPosition.Play();
        levelPanelPosition.Play();
        #endregion
    }
	
	/// <summary>
	/// Cross-fades at 0.5 alpha per second, so the home panel fades from 1 to 0 in about two
	/// seconds.
	/// </summary>
	IEnumerator ScreenChange(){
		while(homePanel.alpha >0){
			homePanel.alpha -=Time.deltaTime * 0.5f;
			levelPanel.alpha +=Time.deltaTime * 0.5f;
			yield return 0;
		}
	}
	public void OnLeftArrow(){
		rightArrow.gameObject.SetActive(true);
		// Enabling the SpringPanel makes it animate toward the moved target.
		levelScrollView.GetComponent<SpringPanel>().enabled = true;
		SpringPanel.instance.target.x += 1000;
		if(SpringPanel.instance.target.x>-1){
			leftArrow.gameObject.SetActive(false);
		}
		
	}
	
	public void OnRightArrow(){
		leftArrow.gameObject.SetActive(true);
		levelScrollView.GetComponent<SpringPanel>().enabled = true;
		SpringPanel.instance.target.x -= 1000; 
		if(SpringPanel.instance.target.x<-1900){
			rightArrow.gameObject.SetActive(false);
		}
		
	}
	
	
	public void OnPause(){
		if (bannerView != null)
		{
			bannerView.Hide();
		}
		// A near-zero time scale freezes movement driven by scaled time while still letting scaled
		// waits finish, slowly.
		Time.timeScale = 0.000001f;
		pausePanel.gameObject.SetActive(true);
		inGamePlayPanel.gameObject.SetActive(false);
	}
	
	public void OnContinue(){
        if (bannerView != null)
        {
            bannerView.Show();
        }
        // Restores normal speed set low by OnPause.
        Time.timeScale = 1;
		pausePanel.gameObject.SetActive(false);
		inGamePlayPanel.gameObject.SetActive(true);
	}
	
	public void OnReplay(){
		BikeController.score = 0;
		BikeController.coinsCollected=0;
		ResetStars();
		gameOverPanel.gameObject.SetActive(false);
		pausePanel.gameObject.SetActive(false);
		loadingSlider.value = 0;
		// Replay can come from the pause screen, so normal speed must be restored before the fade,
		// which depends on deltaTime.
		Time.timeScale = 1;
		fadepanel.gameObject.SetActive(true);
		StartCoroutine(FadeInOut());
		
	}
	
	IEnumerator FadeInOut(){

		
		// Fades in at one alpha unit per second, about one second, and waits for an alpha of
		// exactly 1 before loading.
		while(fadepanel.alpha != 1){
			fadepanel.alpha +=Time.deltaTime;
			yield return 0;
		}
		
		// Yielding the async operation holds the coroutine until the reload finishes, so the
		// fade-out plays over the new scene.
		yield return Application.LoadLevelAsync(currentLevelName);
		while(fadepanel.alpha != 0){
			fadepanel.alpha -=Time.deltaTime;
			yield return 0;
		}
		yield return new WaitForSeconds(0.5f);
		levelPanel.gameObject.SetActive(false);
		homePanel.gameObject.SetActive(false);
		loadingpanel.gameObject.SetActive(false);
		mainPanel.gameObject.SetActive(false);
		levelPanel.alpha =1;
		homePanel.alpha =1;
		inGamePlayPanel.gameObject.SetActive(true);
		isGameStart = true;
        SoundManger.instance.EngineSound();
        if (Application.internetReachability != NetworkReachability.NotReachable && Application.platform != RuntimePlatform.WindowsEditor)
        {
            // Allows one interstitial for the replayed run; no new ads are requested here.
            LevelCompleteCheck = false;
        }
    }

    public void OnMenu()
    {
        if (bannerView != null)
        {
            bannerView.Hide();
        }
        // The menu may be reached from pause, so time is returned to normal before the scene
        // switch.
        Time.timeScale = 1;
        ResetStars();
		Application.LoadLevel("StartScene");

	}
	
	
	public void OnGameComplete(){
        count++;
        if (bannerView != null)
        {
            bannerView.Hide();
        }
        // The LevelCompleteCheck test makes a second completion call in the same run skip the
        // interstitial.
        if (Application.internetReachability != NetworkReachability.NotReachable && Application.platform != RuntimePlatform.WindowsEditor && !LevelCompleteCheck)
        {
            ShowInterstitial();
            LevelCompleteCheck = true;
            if (count == 5)
            {
                count = 0;
            }
            
        }
        isGameStart = false;
		inGamePlayPanel.gameObject.SetActive(false);

		// Level 30 hides the next-level button, so OnNextLevel cannot build a name beyond
		// "Level30".
		if(currentLevel == 30){
		NextlevelButton.SetActive(false);	
		
		}
	
		levelCompletePanel.alpha = 1;
		StartCoroutine("ScoreCounting");
	}
	
	/// <summary>
	/// Acts only when the complete panel is active: it shrinks the first child of each of the three
	/// stars to zero scale and hides the panel.
	/// </summary>
	void ResetStars(){
		
		if(levelCompletePanel.gameObject.activeSelf){
		for(int i =0;i<3;i++){
			LevelComplete.instance.stars[i].transform.GetChild(0).localScale = Vector3.zero;
		}
		
		levelCompletePanel.alpha = 0;
		}
	}
	
	/// <summary>
	/// Counts the shown score up by 20 per frame and stops at the real score, e.g. 2600 takes 130
	/// frames; a score of 0 skips the loop and earns no stars.
	/// </summary>
	IEnumerator ScoreCounting(){
		
		int stars = 0;
		int counter = 0;
		while(counter != BikeController.score){
			counter +=20;
			if(counter>BikeController.score)
				counter = BikeController.score;
			// Star thresholds are strictly above minScore, +500 and +1000; with minScore 2000 and
			// a score of 2600 the counter passes 2000 and 2500, giving 2 stars, while exactly 2000
			// gives none. Each star plays its tween and sound once, on the frame it is passed.
			if(counter > minScore[currentLevel-1] && stars < 1){
				LevelComplete.instance.stars[0].transform.GetChild(0).gameObject.SetActive(true);
				LevelComplete.instance.stars[0].transform.GetChild(0).GetComponent<TweenScale>().Play();
				SoundManger.instance.StarSound();
				 stars = 1;
			}
			if(counter > minScore[currentLevel-1]+500 && stars < 2){ 
				LevelComplete.instance.stars[1].transform.GetChild(0).gameObject.SetActive(true);
				LevelComplete.instance.stars[1].transform.GetChild(0).GetComponent<TweenScale>().Play();
				SoundManger.instance.StarSound();
				 stars = 2;
			}
			if(counter > minScore[currentLevel-1]+1000 && stars < 3){
				LevelComplete.instance.stars[2].transform.GetChild(0).gameObject.SetActive(true);
				LevelComplete.instance.stars[2].transform.GetChild(0).GetComponent<TweenScale>().Play();
				SoundManger.instance.StarSound();
				 stars = 3;
			}
			
			LevelComplete.instance.score.text = counter.ToString();
			yield return 0;
		}
		// The star count is saved through DataManager, which returns the new reached level.
		reachedLevelNumber = DataManager.OnLevelComplete(reachedLevelNumber,currentLevelName,stars);
	}
	
	public void OnGameOver(){
        if (bannerView != null)
        {
            bannerView.Hide();
        }
        inGamePlayPanel.gameObject.SetActive(false);
		gameOverPanel.gameObject.SetActive(true);
	}
	
	public void OnSoundOnOff(){
		// The button's own name picks the setting; any other name changes nothing.
		if(UIButton.current.name.Equals("ON")){
			PlayerPrefs.SetString("SOUND","ON");
		}
		if(UIButton.current.name.Equals("OFF")){
			PlayerPrefs.SetString("SOUND","OFF");
		}

	}
    
    /// <summary>
    /// Decrements the index and shifts every bike 1000 units to the left; a second press is ignored
    /// until moveBike finishes.
    /// </summary>
    public void OnLeftArrowBike()
    {
        if (isLeftOrRight)
        {
            bikeCounter--;
            isLeftOrRight = false;
            foreach (Transform bike in Bikes)
            {
                StartCoroutine(moveBike(bike , bike.localPosition - new Vector3(1000, 0, 0)));
            }
        }
    }

    /// <summary>
    /// Mirror of OnLeftArrowBike: increments the index and shifts every bike 1000 units right.
    /// </summary>
    public void OnRightArrowBike()
    {
        if (isLeftOrRight)
        {
            bikeCounter++;
            isLeftOrRight = false;
            foreach (Transform bike in Bikes)
            {
                StartCoroutine(moveBike(bike, bike.localPosition + new Vector3(1000, 0, 0)));                
            }
        }
    }

    public void OnSelectBike()
    {
        homePanel.gameObject.SetActive(true);
        mainPanel.gameObject.SetActive(true);
        bikeSelectionPanel.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Lerps from the current position with t equal to the elapsed time, so after about one second
    /// t reaches 1 and the bike lands exactly on newPos.
    /// </summary>
    IEnumerator moveBike(Transform bike, Vector3 newPos)
    {        
        float i = 0;
        while (i < 1)
        {
            i+=Time.deltaTime;
            bike.localPosition = Vector3.Lerp(bike.localPosition , newPos ,i);
            yield return 0;
        }
        // Every bike's coroutine sets this, so presses re-enable once the first move ends.
        isLeftOrRight = true;
    }
    #region Code to manage our banner and interstial ads
    /// <summary>
    /// Any existing banner is destroyed first, then a standard banner is created at the bottom of
    /// the screen and loaded.
    /// </summary>
    void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        if (this.bannerView != null)
        {
            this.bannerView.Destroy();
        }
        this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        this.bannerView.LoadAd(request);
    }
    /// <summary>
    /// Replaces any earlier interstitial with a newly loaded one.
    /// </summary>
    void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
    }
    void ShowInterstitial()
    {
        // Shows nothing if the ad has not finished loading; the caller still counts that as this
        // run's attempt.
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
    /// <summary>
    /// Null until RequestBanner runs, which happens only when online and outside the Windows
    /// editor, so every Show and Hide checks for null first.
    /// </summary>
    BannerView bannerView;
    InterstitialAd interstitial;
    #endregion
    void OnEnable()
    {
    }
    void OnDisable()
    {
    }
}
