/*
 * Runs the main menu. Start first applies per-build button visibility, then initialises the screen
 * and shows the reward button. It then restores the remove-ads state, the sound setting and the
 * unlocked balls from PlayerPrefs, before filling in XP, coins, required XP, the avatar, the
 * trophy and the target-level image. Button presses go through OnSelectedEvent, which loads
 * screens on _screenManager and resets GameManager's sub-screen. It also sets the game mode or
 * shop tab, or sends ExternalInterfaceHandler requests for purchases, achievements, leaderboards
 * and quitting. The trophy and target-level images come from the same xpPercentage bands.
 */
using UnityEngine;

public class MainMenuScreenHandler : GUIItemsManager
{
	/****************************************  Public Variables  **********************************************/
	
	public GuiEventManager guiEventManager;

	public static MainMenuScreenHandler instance;

	/// <summary>
	/// Set by ChangeCareerStatus from the band one above the current one, and cleared at the top
	/// band.
	/// </summary>
	public GUITexture _TargetLevel;
	public GUIText _TotalXp;
	public GUIText _TotalCoin;
	public GUIText _RequiredXpValue;
	public GUITexture _Trophy;
	public GUITexture _Avatar;
	

	
	public GUITexture _RmoveAds;
	public GUITexture _Shop;
	public GUITexture _SoccerkitBtn;
	
	public static bool ShopActivate = false;
	
	/// <summary>
	/// The sound button.
	/// </summary>
	public GameObject SoundBtn;
	/// <summary>
	/// Read from the RequiredXpValue preference in Start and shown by UpdateText; it shows 0 if the
	/// key was never stored.
	/// </summary>
	private int xpRequired;
	
	private GameObject _RewardMobBtn;


	//===================================================================
	void Awake ()
	{
		
		// To check the script instance
		instance = this;
		
	}//Awake()
	
	
	// Use this for initialization
	void Start () 
	{
		
		//Setting Free, FreeWithAlphonso and Premium build
		Custom ();
		
		// Initialization of the _GUIManager, screenList and screenManager.
		Init ();
		
		// The reward button is shown on this screen; the gameplay screen hides it again in its own
		// Start.
		RewardMobHandler.mInstance.ShowRewardMobButton();	
		
		GameManager.instance._gameScreen = GameScreen.MainScreen;

		// Needs a GUI Manager object under GUI2 in the scene. In this file the reference is used
		// only for the ball unlock flags below; every other call goes through
		// GuiEventManager.instance.
		guiEventManager = GameObject.Find ("GUI2/GUI Manager").GetComponent<GuiEventManager>();



		
		//banner ads
		ExternalInterfaceHandler.Instance.SendRequest( eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null );

		//to enable loading full screen ads
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		
		// Runs after Custom, so for every build type a stored 1 leaves the remove-ads button
		// hidden, even where Custom activated it.
		if (PlayerPrefs.GetInt("BBRemoveAdds") == 1)
			_RmoveAds.gameObject.SetActive(false);
		
		
		xpRequired = PlayerPrefs.GetInt("RequiredXpValue");
		
		// UpdateText reads xpRequired, so it must run after the preference is loaded above.
		UpdateText();
		
		UpdateTrophyTexture();

		ChangeCareerStatus();

		
		/************************************** final sound change section  *********************************************/
		if (PlayerPrefs.GetInt("Sound") ==0)
		{
			// A Sound preference of 0, or one never saved, means sound on at full volume; any
			// other stored value mutes through AudioListener.volume 0.
			GuiEventManager.instance.isvolume = true;
			AudioListener.volume = 1;
		}
		else
		{
			GuiEventManager.instance.isvolume = false;
			AudioListener.volume = 0;
		}
		/************************************** final buying ball section  *********************************************/

	if(PlayerPrefs.GetInt("Secondball")==1)
		{

				 // Same unlock mapping as the gameplay screen: Secondball, Thirdball and forthBall
				 // clear flags 0, 1 and 2 when stored as 1.
				 guiEventManager.lockBallTextureflag[0]= false;

		}
		if(PlayerPrefs.GetInt("Thirdball")==1)
		{

			guiEventManager.lockBallTextureflag[1]= false;
		}
		if(PlayerPrefs.GetInt("forthBall")==1)
		{

			guiEventManager.lockBallTextureflag[2]= false;
		}
		
		/////////////////////////////////////////////////////////////////

		
		xpRequired =  PlayerPrefs.GetInt("RequiredXpValue");
		
		Invoke("Delay", 0.2f);
		
		
	}//Start ()
	
	
	private void Delay()
	{
		
	}
	
	// Whenever any exit Animation Complete or Finished
	public override void OnExitAnimationCompleted ()
	{
		
		
	}
	
	public override void OnEntryAnimationCompleted ()
	{
		
	
	}
	
	// Back Button
	public override void OnBackButton ()
	{
	
		//Exit Game screen
		ExternalInterfaceHandler.Instance.SendRequest ( eEXTERNAL_REQ_TYPE.ApplicationQuit, string.Empty, null );	
		
	}//OnBackButton()
	
	// Event
	public override void OnSelectedEvent (GUIItem item)
	{
		// Career Button
		if (item.name == "1_CareerBtn") 
		{
			
			// Career and the soccer-kit button both open MysoccerKit with userdata1 set to
			// MainMenu. Career also sets the game mode to CareerAuto and stores BeginingGame as 1.
			_screenManager.LoadScreen ("MysoccerKit");
			_screenManager.userdata1 = "MainMenu";
			
			//Clean-up and initialization of settings for career
			GameManager.instance._SubScreen.LoadScreen( "Empty" );
			
			GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.CareerAuto;
			
			GameManager.instance._SubScreen.LoadScreen ( "Empty" );
			
			//True for tutorial in the first time that you play
			PlayerPrefs.SetInt ("BeginingGame", 1);
		}
		
		// Arcade Button
		if (item.name == "2_ArcadeBtn") {
			// Arcade only swaps the sub-screen. The other navigation buttons load a full screen
			// and reset the sub-screen to Empty.
			GameManager.instance._SubScreen.LoadScreen ("Arcade");			
		}
		

		//shopping
		if (item.name == "3_ShopBtn") {

			// Both shop buttons open ShopScreen with userdata set to MainMenu. This one selects
			// BallShop and CoinShop selects CoinShop, each set after the screen load call.
			_screenManager.LoadScreen ("ShopScreen");
			GameManager.instance._SubScreen.LoadScreen ("Empty");
			_screenManager.userdata = "MainMenu";

			GameManager.instance._shopItems = ShopItems.BallShop;
			
		}

		if (item.name == "4_SoccerkitBtn") {
			
			_screenManager.LoadScreen ("MysoccerKit");
			_screenManager.userdata1 = "MainMenu";
			GameManager.instance._SubScreen.LoadScreen ("Empty");
			
		}

		// Starts a non-consumable in-app purchase with argument 0; the result arrives at
		// GuiEventManager.Receiver, not here.
		if (item.name == "5_RemoveAds")
			ExternalInterfaceHandler.Instance.SendRequest ( eEXTERNAL_REQ_TYPE.InAppNonConsumable, "0", 
			                                               new ExternalInterfaceHandler.ReceivedCallBack( GuiEventManager.instance.Receiver ) );
		
		// Play-stats
		if (item.name == "7_StatsBtn") {
			
			// Stats receives MainMenu in userdata, as the shop screens do; the kit screen receives
			// it in userdata1 instead.
			_screenManager.LoadScreen ("Stats");
			_screenManager.userdata = "MainMenu";
			GameManager.instance._SubScreen.LoadScreen ("Empty");
			
		}
		
		// Volume Control and Mute audio
		if (item.name == "Sound_On") 
		{
			// Only the live volume and the isvolume flag change here; this handler does not write
			// the Sound preference that Start reads.
			GuiEventManager.instance.isvolume = true;
			AudioListener.volume = 1;		

		}
		if (item.name == "Sound_Off") {
			GuiEventManager.instance.isvolume = false;
			AudioListener.volume = 0;
		}

		//settings button
		if (item.name == "Settings") {

			_screenManager.LoadScreen ("Settings");
			GameManager.instance._SubScreen.LoadScreen ("Empty");

		}

		//Coin shop
		
		if (item.name == "CoinShop") {
			
			_screenManager.LoadScreen ("ShopScreen");
			GameManager.instance._SubScreen.LoadScreen ("Empty");
			_screenManager.userdata = "MainMenu";
			GameManager.instance._shopItems = ShopItems.CoinShop;
			
		}
		
		//Achievment
		if (item.name == "Achievement") {
			
			// Achievement and Leaderboard presses only forward a request to
			// ExternalInterfaceHandler, with no data or callback.
			ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty, null);
			}
		
			if (item.name == "Leaderboard")
			
			{
			
			ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Show_Score, string.Empty, null);}
		
		} //OnSelectedEvent(GUIItem item)
		
		/// <summary>
		/// Fills the XP and coin labels from playerCareerStatus, and the required-XP label from
		/// xpRequired as loaded in Start.
		/// </summary>
		public void UpdateText ()
	{
		
		_TotalXp.text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString ();
		
		_TotalCoin.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString ();
		
		_RequiredXpValue.text = xpRequired.ToString ();
		
	}
	
	//Function to assign the texture to the profile pic and trophy
	public void UpdateTrophyTexture ()
	{
		// The avatar is indexed by avatarIndex, which must be within the Avatar array. The trophy
		// bands then match the gameplay screen, from levelTrophy[4] at 80 or more down to [0]
		// below 12.
		_Avatar.texture = GuiEventManager.instance.Avatar [GuiEventManager.instance.avatarIndex];
		
		if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 80) {
			
			_Trophy.texture = GuiEventManager.instance.levelTrophy [4];
			
			} else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 60)
			           && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 80))

				_Trophy.texture = GuiEventManager.instance.levelTrophy [3];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 32)
		         && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 60))
			
				_Trophy.texture = GuiEventManager.instance.levelTrophy [2];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 12)
		         && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 32))
			
				_Trophy.texture = GuiEventManager.instance.levelTrophy [1];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 0)
		         && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 12))

					_Trophy.texture = GuiEventManager.instance.levelTrophy [0];
	}

	//===================================================================
	private void Custom ()
	{
		
		// Build types not listed keep the buttons as laid out in the scene. Premium shows the kit
		// and shop buttons and hides remove-ads; Custom and CustomWithQuit hide all three.
		switch (ExternalInterfaceHandler.Instance.BuildType) {
			
		//========================================================================================	
		case eEXTERNAL_Build_Type.Free:
			
			//soccer kit
			_SoccerkitBtn.gameObject.SetActive (false);
			
			//Remove Ads section
			if (PlayerPrefs.GetInt ("BBRemoveAdds") == 1)
				_RmoveAds.gameObject.SetActive (true);
			
			// In this branch the remove-ads button is activated only when already purchased, and
			// Start then hides it again in that case.
			_Shop.gameObject.SetActive (true);
			
			break;
		//========================================================================================
		
		//========================================================================================	
		case eEXTERNAL_Build_Type.FreeWithAlphonso:
			

			// Only this branch hides SoundBtn; it still shows the kit and shop buttons.
			SoundBtn.SetActive (false);
			
			_SoccerkitBtn.gameObject.SetActive (true);
			
			//Remove Ads section
			if (PlayerPrefs.GetInt ("BBRemoveAdds") == 1)
				_RmoveAds.gameObject.SetActive (true);
			
			_Shop.gameObject.SetActive (true);
			
			break;
		//========================================================================================
		
		//========================================================================================	
		case eEXTERNAL_Build_Type.Premium:
			
			_SoccerkitBtn.gameObject.SetActive (true);
			
			_RmoveAds.gameObject.SetActive (false);
			
			_Shop.gameObject.SetActive (true);
			
			break;
		//========================================================================================
		
		
		//========================================================================================	
		case eEXTERNAL_Build_Type.Custom:
			
			_RmoveAds.gameObject.SetActive(false);
		
			_Shop.gameObject.SetActive(false);
		
			_SoccerkitBtn.gameObject.SetActive(false);
			
			
			break;
		//========================================================================================
		
		
		//========================================================================================	
		case eEXTERNAL_Build_Type.CustomWithQuit:
			
			_RmoveAds.gameObject.SetActive(false);
		
			_Shop.gameObject.SetActive(false);
		
			_SoccerkitBtn.gameObject.SetActive(false);
			
			
			break;
		//========================================================================================
			
		}
		
	}//Custom()
	
	
	//Update career level
	public void ChangeCareerStatus ()
	{
		
		// Uses Menulevel one index above the trophy for the same band. For example, an
		// xpPercentage of 70 gives trophy levelTrophy[3] and target Menulevel[4]. At 80 or more
		// the target image is cleared, so Menulevel[0] is never used here, and a negative value
		// leaves the texture unchanged.
		if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 80) {
			
			_TargetLevel.texture = null;
			
			} else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 60)
			           && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 80))
			_TargetLevel.texture = GuiEventManager.instance.Menulevel [4];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 32)
		         && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 60))
			_TargetLevel.texture = GuiEventManager.instance.Menulevel [3];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 12)
		         && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 32))
			_TargetLevel.texture = GuiEventManager.instance.Menulevel [2];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 0)
		         && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 12))
					_TargetLevel.texture = GuiEventManager.instance.Menulevel [1];

	}//ChangeCareerStatus()
	
}// MainMenuScreenHandler{}
