/*
 * Drives the in-match overlay. Start links it to the GuiEventManager found in the scene, hides
 * ball icons and score widgets for the current game mode, and starts a self-restarting coroutine.
 * Every half second that coroutine copies the mode's XP or last score, goal and distance into the
 * labels, and shows the remaining lives on the ball icons. The pause button and the back button
 * both open the GamePause screen and then call Pause. EnablePauseBtn hides those controls and
 * blocks the back route while it is set. ChangeBall starts the animation on the scene's Football
 * object.
 */
using UnityEngine;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;

public class GamePlayScreenHandler : GUIItemsManager
{
	
	
	public GuiEventManager guiEventManager;
	public GUITexture _Pause;
	public GUITexture _BallSelectionBtn;
	
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so other code reading it gets null once this handler
	/// is gone.
	/// </summary>
	public static GamePlayScreenHandler instance;
	
	/// <summary>
	/// Icons hidden per game mode by ChangeNoOfBall; this is a separate array from _ballIcon, whose
	/// textures AssignText swaps.
	/// </summary>
	public GUITexture[] _BallIcon;
	
	public GUIText _CurentXpValue;
	public GUIText _GoalValue;
	public GUIText _DistanceValue;
	public GUITexture _CurrentXp;
	public GUITexture _LastScrore;
	
	public GUITexture _Trophy;

	/// <summary>
	/// AssignText indexes entries 0 through 4 of this array, so it needs at least five elements.
	/// </summary>
	public GUITexture[] _ballIcon;

	public int noOfLife;

	/// <summary>
	/// Used for icons below GuiEventManager.instance.life; replaceBall is used for the icons from
	/// that count up to index 4.
	/// </summary>
	public Texture2D orignalBall;
	public Texture2D replaceBall;
	
	/// <summary>
	/// True while EnablePauseBtn(false) is in effect; OnBackButton returns early on it.
	/// </summary>
	public bool mbIspauseButtonDisabled = false;
	
	void Awake ()
	{
		// To check the script instance
		instance = this;
	}
	
	void Start ()
	{
		// Initialise the ListObject and ItemList
		Init ();
		
		//helps to handle back button according to the game screen
		GameManager.instance._gameScreen = GameScreen.GameScreen;	
		
		//To hide banner ads
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
		
		//disable loading full screen ads
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;

		// GameObject.Find takes a hierarchy path here. If that object is absent, Find returns null
		// and GetComponent throws, so the scene must contain GUI2 with a child named GUI Manager.
		guiEventManager = GameObject.Find ("GUI2/GUI Manager").GetComponent<GuiEventManager>();
		
		// These three counters are reset to 1, 2 and 3 each time the gameplay screen starts.
		VideoAddsScript.instance.VideoCount = 1;
		VideoAddsScript.instance.VideoCount2 = 2;
		VideoAddsScript.instance.VideoCount3 = 3;
		
		//for changing the no. of ball for career
		ChangeNoOfBall ();
		
		//Calling for update xp,value and goal in the respective FiledSelection.
		StartCoroutine (AssignText ());
		UpdateTrophyTexture ();

		//Background ambience
		SoundManager.instance.Crowdambiencebackground ();

		AssignText ();
		ChangeBall ();

		VideoAddsScript.instance.SelectDefaultBall = true;
		
		_LastScrore.gameObject.SetActive (false);
		
		//Buy items from the shop by PlayerPrefsInt
		if (PlayerPrefs.GetInt ("Secondball") == 1) {
			// A stored 1 under each key unlocks one ball: Secondball clears flag 0, Thirdball flag
			// 1 and forthBall flag 2. A missing key reads as 0 and leaves the flag as it was.
			guiEventManager.lockBallTextureflag [0] = false;
		}
		if (PlayerPrefs.GetInt ("Thirdball") == 1) {
			guiEventManager.lockBallTextureflag [1] = false;
		}
		if (PlayerPrefs.GetInt ("forthBall") == 1) {
			guiEventManager.lockBallTextureflag [2] = false;
		}

		//hide reward mob button
		RewardMobHandler.mInstance.HideRewardMobButton ();

	}// Start ()
	
	
	// Called when the object becomes visible/enable
	void OnBecameVisible () 
	{
		// Enable this script
		enabled = true;
	}// OnBecameVisible ()
	
	// Called when the object becomes invisible/disable
	void OnBecameInvisible ()
	{
		// Disable this script
		enabled = false;
	}
	// Back Button
	public override void OnBackButton ()
	{
		
		//restricting pause btn click
		if (mbIspauseButtonDisabled)
			return;
		
		// The screen is loaded before Pause is called on the shared GuiEventManager; the pause
		// button below follows the same order.
		_screenManager.LoadScreen ("GamePause");
		GuiEventManager.instance.Pause ();
		
	}//OnBackButton()
	
	// Event
	public override void OnSelectedEvent (GUIItem item)
	{
		
		// This path does not check mbIspauseButtonDisabled; EnablePauseBtn(false) deactivates
		// _Pause itself instead.
		if (item.name == "1_PauseBtn") {
			_screenManager.LoadScreen ("GamePause");
			GuiEventManager.instance.Pause ();
		}
		
		if (item.name == "1_SelectBallBtn") {
			ChangeBall ();
		}
	
	}//OnSelectedEvent(GUIItem item)
	
	
	
	/// <summary>
	/// Career shows icons 0 to 2 only, hiding index 3 onward, and free kick shows 0 to 3. Penalty
	/// leaves every icon as it is but, like free kick, swaps the XP widget for the last-score
	/// widget.
	/// </summary>
	public void ChangeNoOfBall ()
	{
		
		// Career-GameType
		if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.CareerAuto)
		{
			_LastScrore.gameObject.SetActive (false);
			for (int index = 3; index < _BallIcon.Length; index++) {
				_BallIcon [index].gameObject.SetActive (false);
			}
		}

		// Arcade-Penalty-GameType
		if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadePenalty)
		{
			_CurrentXp.gameObject.SetActive (false);
			_LastScrore.gameObject.SetActive (true);
		}
		
		// Arcade-FreeKick-GameType
		if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual)
		{
			_CurrentXp.gameObject.SetActive (false);
			_LastScrore.gameObject.SetActive (true);
			
			for (int index = 4; index < _BallIcon.Length; index++)
			{
				_BallIcon [index].gameObject.SetActive (false);
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Game modes not matched below leave the three labels untouched. Career reads
	/// playerCareerStatus, while the two arcade modes each read their own fields of
	/// playerMiscStatus.
	/// </summary>
	public IEnumerator AssignText ()
	{
		// Career-GameType
		if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.CareerAuto)
		{
			_CurentXpValue.text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString ();
			_GoalValue.text = GuiEventManager.instance.player.playerCareerStatus.currentgoal.ToString ();
			_DistanceValue.text = GuiEventManager.instance.player.playerCareerStatus.distance.ToString ();
		}
		
		// Arcade-Penalty-GameType
		if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadePenalty)
		{
			_CurentXpValue.text = GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore.ToString ();
			_GoalValue.text = GuiEventManager.instance.player.playerMiscStatus.penaltyGoal.ToString ();
			_DistanceValue.text = GuiEventManager.instance.player.playerMiscStatus.penaltyDistance.ToString ();
		}
		
		
		// Arcade-FreeKick-GameType
		if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual)
		{
			_CurentXpValue.text = GuiEventManager.instance.player.playerMiscStatus.freKickLastScore.ToString ();
			_GoalValue.text = GuiEventManager.instance.player.playerMiscStatus.freekickGoal.ToString ();
			_DistanceValue.text = GuiEventManager.instance.player.playerMiscStatus.freeKickDistance.ToString ();
		}
		
		// Example with life 3: icons 0 to 2 get orignalBall and icons 3 and 4 get replaceBall.
		for (int index = 0; index < GuiEventManager.instance.life; index++) {

			_ballIcon [index].texture = orignalBall;

		}

		for (int index = GuiEventManager.instance.life; index < 5; index++) {

			_ballIcon [index].texture = replaceBall;
		}
		
		yield return new WaitForSeconds (0.5f);
		
		
		// Unity's overloaded equality makes a destroyed component compare equal to null, so the
		// refresh chain stops once this handler is destroyed. Each pass starts the next one and
		// then ends, so one chain runs at a time.
		if (this != null) {
			StartCoroutine (AssignText ());
		}
		
	}
	
	//Function to change the texture of trophy
	public void UpdateTrophyTexture()
	{
		// Bands on xpPercentage: 80 and above picks levelTrophy[4], 60 up to 80 picks [3], 32 up
		// to 60 picks [2], 12 up to 32 picks [1], and 0 up to 12 picks [0]. A negative value
		// matches none and keeps the previous texture. Example: 45 selects levelTrophy[2].
		if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 80)
			_Trophy.texture = GuiEventManager.instance.levelTrophy[4];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 60) && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 80))
			_Trophy.texture = GuiEventManager.instance.levelTrophy[3];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 32) && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 60))
			_Trophy.texture = GuiEventManager.instance.levelTrophy[2];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 12) && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 32))
			_Trophy.texture = GuiEventManager.instance.levelTrophy[1];
		else if ((GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 0) && (GuiEventManager.instance.player.playerCareerStatus.xpPercentage < 12))
			_Trophy.texture = GuiEventManager.instance.levelTrophy[0];
	}
	
	
		
	public void ChangeBall ()
	{
		
		//under object --->BallPosition--->Football
		GameObject football = GameObject.Find ("Football");
		// Football is looked up on every call. With no such object, or no BallSelection component
		// on it, the call does nothing.
		BallSelection _BallSelection = football != null ? football.GetComponent <BallSelection>() : null;
		
		//checking if ball is available or not
		if (_BallSelection == null) {
			return;
		}
		
		//if ball is present then animation will play
		if (!_BallSelection.isButtonAnimActive) {
			
			// The flag is set before the coroutine starts, so presses made while
			// isButtonAnimActive stays true are ignored. The coroutine is started on this handler,
			// not on the ball.
			_BallSelection.isButtonAnimActive = true;
			
			_BallSelection.enabled = true;
			
			StartCoroutine (_BallSelection.ObjectAnimation (0f, _BallSelection.maxRadius, true));
				
		
			return;
		}
		
	}
	
	public override void OnExitAnimationCompleted ()
	{
		
		
	}//OnExitAnimationCompleted ()
	
	
	public void EnablePauseBtn (bool isEnable)
	{
		
		
		// Stores the inverse of isEnable and shows or hides the pause and ball-selection buttons
		// together.
		mbIspauseButtonDisabled = !isEnable;
		
		if (isEnable) {
			
			_Pause.gameObject.SetActive (true);
			_BallSelectionBtn.gameObject.SetActive (true);
			
		} else {
			_Pause.gameObject.SetActive (false);
			_BallSelectionBtn.gameObject.SetActive (false);
			
		}
	}
	
	void OnDestroy ()
	{
		//bye bye singleton
		instance = null;

	}//OnDestroy()

	public void LoadRevive ()
	{
		GuiEventManager.instance.Revive ();
		_screenManager.LoadScreen ("GameRevive");
	}

	private void Custom ()
	{

		
		switch (ExternalInterfaceHandler.Instance.BuildType) {
			
			case eEXTERNAL_Build_Type.Free:
				
				break;
			
			case eEXTERNAL_Build_Type.FreeWithAlphonso:
				
				break;
			
			case eEXTERNAL_Build_Type.Premium:
				
			
				break;

			case eEXTERNAL_Build_Type.Custom:
			

			break;
			
			case eEXTERNAL_Build_Type.CustomWithQuit:
			
			
			

			break;
		}

	}//Custom()
	
}// GamePlayScreenHandler{}
