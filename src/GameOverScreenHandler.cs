/*
 * Game-over screen for career, penalty and free-kick runs, with continue, menu, kit and shop
 * buttons. Start works in a fixed order. Custom applies build-type ads and buttons, and
 * ChangeContentForDiffrentGameOver shows the widgets for the current mode. Init and UpdateText
 * fill in the values, then the career bar and level badges are set. Start then counts sessions
 * toward a rating prompt, resets the ball selection and passes goal-based rewards to the reward
 * handler. Its last step schedules Delay, which moves the reward button onto a placeholder.
 * Continue restarts play in the same mode by setting flags on shared singletons before generating
 * a ball.
 */
using UnityEngine;

public class GameOverScreenHandler : GUIItemsManager
{
	/// <summary>
	/// Filled in Start by a path lookup plus a string GetComponent with an as cast, so it is null
	/// when the component is not found.
	/// </summary>
	private GUIManager guiManager;
	public Player player;
	private bool _Ads;
    GameObject _RewardMobBtn;
    public Transform _CareerStatus;
	private Vector3 statusScale;
	public GUITexture _newHighScore;

	public GUITexture _XpGained;
	public GUITexture _CurrentXp;
	public GUITexture _RequiredXp;
	
	public GUITexture _TargetLevel;
	public Transform _StatusBar;
	public GUITexture _CurrentLevel;
	public GUITexture _YourScore;

	public GUIText _YourScoreText;
	public GUIText _XpGainedValue;
	public GUIText _CurrentXpValue;
	public GUIText _RequiredXpValue;
	
	public GUIText _GaolValue;
	public GUIText _BonusHitValue;
	public GUIText _AverageAccuracyValue;
	public GUIText _RecievedCoinsValue;
	public GUIText _TotalCoinsValue;


    public GUITexture _Shop;
    public GUITexture _SoccerkitBtn;
    int _GoalCount;
    /// <summary>
    /// Goals turned into reward units in Start, with a divisor that depends on the mode.
    /// </summary>
    int RewardCount;
	// Use this for initialization
    void Awake()
    {
        // Awake runs before Start, so the reward button is requested before any of the screen
        // setup below.
        RewardMobHandler.mInstance.ShowRewardMobButton();
    }
	void Start () {
        // Custom runs before _Ads is reset on the next line, so Start leaves _Ads false whatever
        // the build type.
        Custom();
        _Ads = false;
		// Hides banner ads and marks full-screen background ads active before the full-screen
		// request is sent.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3", null);
        // Must come before UpdateText. UpdateText fills only the texts for the mode whose widgets
        // are shown here.
        ChangeContentForDiffrentGameOver();
        
		Init();
		UpdateText();
        statusScale = _CareerStatus.localScale;
        // The leading 1f keeps the division in floating point. An xpPercentage of 45 gives an x
        // scale of 0.45, so the bar fills in proportion to the percentage.
        statusScale.x = 1f * GuiEventManager.instance.player.playerCareerStatus.xpPercentage / 100;
        _CareerStatus.localScale = statusScale;


		ChangeCareerStatus();
		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
		
		PlayerPrefs.SetInt("RequiredXpValue",GuiEventManager.instance.player.playerCareerStatus.xpRequired);
		// Once the rating callback has stored FlickRatting as 1, this counting stops for good.
		if (PlayerPrefs.GetInt("FlickRatting") != 1) {

			int countValue = PlayerPrefs.GetInt("RattingCount");
			
			countValue++;
			
			PlayerPrefs.SetInt("RattingCount",countValue);
			// Every fifth game over triggers the prompt. For example, a stored count of 4 becomes
			// 5, the request is sent, and the counter goes back to 0.
			if (countValue >= 5) {
				
				
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.RateApplication, string.Empty, RateAppCallBack);
				
				PlayerPrefs.SetInt("RattingCount",0);
				
			}

		}
		// Puts the ball choice back to the default ball, with every other ball deselected.
		VideoAddsScript.instance.SelectDefaultBall = true;
		VideoAddsScript.instance.SecondBall =false;
		VideoAddsScript.instance.ThirdBall = false;
		VideoAddsScript.instance.ForthBall = false;

        // This runs after Custom. So these two buttons end up hidden here whatever the build type,
        // and the two XP widgets below are hidden even in career mode.
        _SoccerkitBtn.gameObject.SetActive(false);
            _Shop.gameObject.SetActive(false);
		_CurrentXp.gameObject.SetActive(false);
		_RequiredXp.gameObject.SetActive(false);
		AcheivementHandler.instance.AcheivementsGameOver();
		// Read from the career status in every mode, including the arcade ones.
		int goalCount = GuiEventManager.instance.player.playerCareerStatus.currentgoal;
		

        if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadePenalty)
        {
            // Integer division drops the remainder. With 23 goals, the penalty mode gives 2
            // rewards and other modes give 4.
            RewardCount = goalCount / 10;
        }
        else
        {
            RewardCount = goalCount / 5;
        }
        RewardMobHandler.mInstance.RewardingUsers(goalCount+ " GOALS", RewardCount);
        // Delay runs 0.15 s later. It looks the reward button up by name at that point rather than
        // during Start.
        Invoke("Delay", 0.15f);
	}
    void Delay()
    {
        _RewardMobBtn = GameObject.Find("RewardMobButton");
        // Copies the world position of the ButtonPosGameOver placeholder, so the layout is set by
        // that object rather than by numbers in code.
        _RewardMobBtn.GetComponent<RectTransform>().position = GameObject.Find("ButtonPosGameOver").GetComponent<RectTransform>().position;
    }
	/// <summary>
	/// Ignores callbacks for other request types. The rated flag is set only when the status is the
	/// exact string "true", so any other answer leaves the five-session counter running.
	/// </summary>
	private void RateAppCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		
		if (reqType != eEXTERNAL_REQ_TYPE.RateApplication) {
			return;
		}
		if (receivedStatus == "true") {
			PlayerPrefs.SetInt("FlickRatting",1);
		}
		
	}
	public override void OnBackButton ()
	{
		// Build index 1 is the same scene the menu button loads.
		Application.LoadLevel(1);				
	}
				
	public override void  OnSelectedEvent (GUIItem item)
	{
        // Each button check is an independent if. The item name decides the single branch that
        // runs.
        if (item.name == "3_MenuBtn")
        {
            Application.LoadLevel(1);
        }
		if(item.name=="3_ContinueBtn")
		{
            _screenManager.LoadScreen("GamePlay");
           GameManager.instance.EnableMainCamera();
           // Every mode disables the rotation camera and its script and sets isContinue, its own
           // mode flag and homereturn before GenerateFootball. The two arcade modes also destroy
           // the high-score clone. Modes without a case only get the screen switch and the main
           // camera.
           switch (GameManager.instance.selectedGame.gameMode )
            {
                case GameManager.SelectedGame.GameMode.CareerAuto:
                {
					
                    ResizingViewport.instance.isGameplay = true;
                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
                       GUIManager.instance.isContinue = true;
                        GUIManager.instance.career = true;
						
                        GameManager.instance.homereturn = true;
                        GameManager.instance.GenerateFootball();
                        break;
                }
            
                case GameManager.SelectedGame.GameMode.ArcadePenalty:
                {
                        ResizingViewport.instance.isGameplay = true;
                        Destroy(GUIManager.instance.highscoreclone);
                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                      GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
                        GUIManager.instance.isContinue = true;
                        GUIManager.instance.penalty = true;
                        GameManager.instance.homereturn = true;
                        GameManager.instance.GenerateFootball();
                        break;       
                }

                case GameManager.SelectedGame.GameMode.ArcadeFreeKickManual:
                {
                    ResizingViewport.instance.isGameplay = true;
                    Destroy(GUIManager.instance.highscoreclone);
                    GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
                  GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
                        GUIManager.instance.isContinue = true;
                        GUIManager.instance.freekick = true;
                        GameManager.instance.homereturn = true;
                        GameManager.instance.GenerateFootball();
                   break;
                }
            }

		}

        if (item.name == "3_SoccerKitBtn")
        {
        _screenManager.LoadScreen("MysoccerKit");
            // Set right after the screen load. The shop branch below writes userdata instead of
            // userdata1.
            _screenManager.userdata1 = "GameOver";

            GuiEventManager.instance.ShopEvent();
        }

        if (item.name == "3_ShopBtn")
        {

            _screenManager.LoadScreen("ShopScreen");
            _screenManager.userdata = "GameOver";


            GuiEventManager.instance.ShopEvent();
        }
	}

    /// <summary>
    /// Career shows the XP widgets and hides the score. Both arcade modes hide XP and show the
    /// score. Modes not listed change nothing.
    /// </summary>
    public void ChangeContentForDiffrentGameOver()
    {
        switch (GameManager.instance.selectedGame.gameMode )
        {
           
            case GameManager.SelectedGame.GameMode.CareerAuto:
                _YourScore.gameObject.SetActive(false);
                _YourScoreText.gameObject.SetActive(false);
                _XpGained.gameObject.SetActive(true);
                _XpGainedValue.gameObject.SetActive(true);
                _CurrentXp.gameObject.SetActive(true);
                _RequiredXp.gameObject.SetActive(true);
                _TargetLevel.gameObject.SetActive(true);
                _CurrentXpValue.gameObject.SetActive(true);
                _RequiredXpValue.gameObject.SetActive(true);
                _StatusBar.gameObject.SetActive(true);
                _CurrentLevel.gameObject.SetActive(true);
                break;
       
            case GameManager.SelectedGame.GameMode.ArcadePenalty:
                // Uses >=, so matching the stored penalty high score also shows the new-high-score
                // badge.
                if (GUIManager.instance.xpPoint >= GUIManager.instance.HighestScorPnalty)
                {
                    _newHighScore.gameObject.SetActive(true);
                }
                _XpGained.gameObject.SetActive(false);
                _XpGainedValue.gameObject.SetActive(false);
                _CurrentXp.gameObject.SetActive(false);
                _RequiredXp.gameObject.SetActive(false);
                _YourScore.gameObject.SetActive(true);
                _YourScoreText.gameObject.SetActive(true);
                break;
                
     
            case GameManager.SelectedGame.GameMode.ArcadeFreeKickManual:
                
                // Same rule as the penalty case, compared with the free-kick high score.
                if (GUIManager.instance.xpPoint >= GUIManager.instance.HighestScorfreKick)
                {
                    _newHighScore.gameObject.SetActive(true);
                }

                _XpGained.gameObject.SetActive(false);
                _XpGainedValue.gameObject.SetActive(false);
                _CurrentXp.gameObject.SetActive(false);
                _RequiredXp.gameObject.SetActive(false);
                _YourScore.gameObject.SetActive(true);
                _YourScoreText.gameObject.SetActive(true);
                break;
               
         
         
          
          
        }
    }
	
	public override void OnEntryAnimationCompleted ()
	{
	}
	/// <summary>
	/// Career shows totalcoin, while both arcade modes show coinsAvailable. Each arcade mode also
	/// sends its score with a mode prefix: 12 penalties scored are sent as "1_12".
	/// </summary>
	public void UpdateText()
    {
        switch (GameManager.instance.selectedGame.gameMode )
        {
            
            case GameManager.SelectedGame.GameMode.CareerAuto:
                _GaolValue.text = GuiEventManager.instance.player.playerCareerStatus.currentgoal.ToString();
				_BonusHitValue.text = GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
					
				_AverageAccuracyValue.text = GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
				_XpGainedValue.text = GuiEventManager.instance.player.playerCareerStatus.xpgained.ToString();
				_RecievedCoinsValue.text = GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
				_TotalCoinsValue.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
				_CurrentXpValue.text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
				_RequiredXpValue.text = GuiEventManager.instance.player.playerCareerStatus.xpRequired.ToString();
                break;
           
           
            case GameManager.SelectedGame.GameMode.ArcadePenalty:
                _GaolValue.text = GuiEventManager.instance.player.playerMiscStatus.penaltyGoal.ToString();
					
				_BonusHitValue.text = GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
					
				_AverageAccuracyValue.text = GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
				_RecievedCoinsValue.text = GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
				_TotalCoinsValue.text = GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
				_CurrentXpValue.text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
				_RequiredXpValue.text = GuiEventManager.instance.player.playerCareerStatus.xpRequired.ToString();
					_YourScoreText.text = GuiEventManager.instance.player.playerMiscStatus.penaltiesScored.ToString();
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "1_" + GuiEventManager.instance.player.playerMiscStatus.penaltiesScored, null);
                break;
           
       
            case GameManager.SelectedGame.GameMode.ArcadeFreeKickManual:
                    _GaolValue.text = GuiEventManager.instance.player.playerMiscStatus.freekickGoal.ToString();
					
					_BonusHitValue.text = GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
					_AverageAccuracyValue.text = GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
					_RecievedCoinsValue.text = GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
					_TotalCoinsValue.text = GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
					// Free kick shows and sends freekickXp as the score, not the goal count used
					// for penalties.
					_YourScoreText.text = GuiEventManager.instance.player.playerMiscStatus.freekickXp.ToString();
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "2_" + GuiEventManager.instance.player.playerMiscStatus.freekickXp, null);
					break;
               
        }

	}

	/// <summary>
	/// Picks the badges from five bands of xpPercentage. For example, 45 falls in the &gt;=32 band,
	/// which shows Menulevel[2] as current and Menulevel[3] as target. At 80 or more, the target
	/// badge is cleared. Menulevel must hold at least five textures, and a negative percentage
	/// leaves both badges unchanged.
	/// </summary>
	public void ChangeCareerStatus()
	{
		
		if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 80)
		{
			_TargetLevel.texture =  null;
			_CurrentLevel.texture = GuiEventManager.instance.Menulevel[4];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 60)
		{
			_TargetLevel.texture =  GuiEventManager.instance.Menulevel[4];
			_CurrentLevel.texture = GuiEventManager.instance.Menulevel[3];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 32)
		{
			_TargetLevel.texture = GuiEventManager.instance.Menulevel[3];
			_CurrentLevel.texture = GuiEventManager.instance.Menulevel[2];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 12)
		{
			_TargetLevel.texture = GuiEventManager.instance.Menulevel[2];
			_CurrentLevel.texture = GuiEventManager.instance.Menulevel[1];
		}
		else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 0)
		{
			_TargetLevel.texture = GuiEventManager.instance.Menulevel[1];
			_CurrentLevel.texture = GuiEventManager.instance.Menulevel[0];
		}
		
	}
	
	/// <summary>
	/// Only the Free build turns on _Ads and requests a top banner. Build types without a case here
	/// leave the buttons unchanged.
	/// </summary>
	void Custom() {
		switch(ExternalInterfaceHandler.Instance.BuildType) {
		case eEXTERNAL_Build_Type.Free:{
			_Ads = true;
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty, null);
            _Shop.gameObject.SetActive(true);
            _SoccerkitBtn.gameObject.SetActive(true);
				
			break;
		}  
		case eEXTERNAL_Build_Type.Premium:{
            _SoccerkitBtn.gameObject.SetActive(true);
            _Shop.gameObject.SetActive(true);
			break;
		}
		case eEXTERNAL_Build_Type.Custom:{
            _SoccerkitBtn.gameObject.SetActive(false);
            _Shop.gameObject.SetActive(false);
			break;
		}
		case eEXTERNAL_Build_Type.CustomWithQuit:{
            _SoccerkitBtn.gameObject.SetActive(false);
            _Shop.gameObject.SetActive(false);
			break;
		}
		}
	}

	void Acheivements ()
	{
      
	}


	
}
