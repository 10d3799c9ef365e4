/*
 * Tracks progress on rewarded videos and a daily press counter. A watched video goes through
 * ShowVideoAds, then the external interface's callback UpdateRecievedStatus, then VideoBtnClicked.
 * During play, VideoBtnClicked counts down the pending ball's remaining videos and unlocks the
 * ball at zero; on the main screen it grants 50 coins. A 24-hour deadline kept as a string in
 * PlayerPrefs drives the Timer text and resets the press count once it passes. ReviveScript reads
 * and clears the ball flags and counters held here.
 */
using UnityEngine;
using System ;

public class VideoAddsScript : MonoBehaviour
{


	public GuiEventManager guiEventManager;

	GUIManager guiManager;

	public Player player;

	public string Timer ;


	private	DateTime _VideoAdTime;



	public static VideoAddsScript instance;

	public int BallIndex;

	public int VideoCount;
	public int VideoCount2;
	public int VideoCount3;

	public bool SelectDefaultBall ;
	public bool SecondBall;
	public bool ThirdBall;

	public bool ForthBall;

	public bool FreeVideoSecondBall ;
	public bool FreeVideoThirdBall ;
	public bool FreeVideoForthBall;

	public int i = 0;
		
	void Start()
	{
		instance = this;
		SelectDefaultBall = true;
	
		// Any stored value other than "false" counts as a first run, so the deadline already
		// exists before Update first parses it.
		if(PlayerPrefs.GetString("FirstTime1")!="false")
		{
			PlayerPrefs.SetString("FirstTime1","false");

			// The deadline is written with DateTime.ToString and read back with DateTime.Parse, so
			// both depend on the same current culture.
			SetVideoAdTime(System.DateTime.Now.AddHours(24).ToString());
		}


		i = PlayerPrefs.GetInt("PressCount");
		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
	}

	public void CheckPressCount()
	{
	}
				
	public void SetVideoAdTime(string n)
	{
		
		
		PlayerPrefs.SetString("VideoAdsTime",n.ToString());	

		
	}
	public string GetVideoAdTime()
	{
		
		
		return PlayerPrefs.GetString("VideoAdsTime");
		
	}
	void Update()
	{

		if(DateTime.Now <=  DateTime.Parse(GetVideoAdTime()))
		{
			DateTime convertedValue =DateTime.Parse(GetVideoAdTime());
			// Now minus the deadline is negative inside the window, so each part is negated; 3h 5m
			// 9s left gives "3:5:9", with no zero padding.
			Timer =  (-(DateTime.Now.Subtract(convertedValue).Hours)).ToString() + ":" + (-(DateTime.Now.Subtract(convertedValue).Minutes)).ToString() + ":" + (-(DateTime.Now.Subtract(convertedValue).Seconds)).ToString();
		}
		else if(DateTime.Now >  DateTime.Parse(GetVideoAdTime()))
		{
			// Once the deadline passes, the press count goes back to zero and the new deadline is
			// set 24 hours from this moment, not from the old deadline.
			i = 0;
			PlayerPrefs.SetInt("PressCount",0);
			
			Timer =  "00:00:00";
			SetVideoAdTime(System.DateTime.Now.AddHours(24).ToString());
		}



	}


	
	
	
	public void ShowVideoAds()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads,"1", UpdateRecievedStatus);

	}

	public void UpdateRecievedStatus(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		// Only a "true" status for a Show_Video_Ads request with id "1" counts as a watched video;
		// anything else is ignored.
		if (receivedStatus == "true") 
		{
			if (reqType == eEXTERNAL_REQ_TYPE.Show_Video_Ads) 
			{
					switch (requestedId)
					{
					case "1":
						VideoBtnClicked();
							break;
				}
			
			}
		} 
		else
		{
		}
	}



	public void VideoBtnClicked()
	{

		// Every active ball flag loses one video, but an unlock also needs BallIndex to name the
		// same ball. With BallIndex 2 and VideoCount2 at 1, the count becomes 0,
		// lockBallTextureflag[1] is set, ChangeBall(2) runs and "Thirdball" is saved as 1.
		if (GameManager.instance._gameScreen == GameScreen.GameScreen) {
						if (SecondBall) {
								VideoCount--;
						}
						if (ThirdBall) {
								VideoCount2--;
						}
		
						if (ForthBall) {
								VideoCount3--;
						}
	
						if (BallIndex == 1) {
								if (VideoCount == 0) {
										guiEventManager.lockBallTextureflag [BallIndex - 1] = true;
										BallSelection.instance.ChangeBall (1);
										FreeVideoSecondBall = true;
										PlayerPrefs.SetInt("Secondball",1);

								}
						}

						if (BallIndex == 2) {
								if (VideoCount2 == 0) {
										guiEventManager.lockBallTextureflag [BallIndex - 1] = true;
										BallSelection.instance.ChangeBall (2);
										FreeVideoThirdBall = true;
										PlayerPrefs.SetInt("Thirdball",1);

								}
						}
	
						if (BallIndex == 3) {
								if (VideoCount3 == 0) {
										guiEventManager.lockBallTextureflag [BallIndex - 1] = true;
										BallSelection.instance.ChangeBall (3);
										FreeVideoForthBall = true;
										PlayerPrefs.SetInt("forthBall",1);
								}
						}


				}

				else if(GameManager.instance._gameScreen  == GameScreen.MainScreen)
				{
					// On the main screen the reward is 50 coins, passed through GUIManager and
					// copied into both player records.
					guiManager.extraCoins+=50;
					guiManager.UpdateNumberOfcoins();
					player.playerCareerStatus.totalcoin  =  guiManager.NumberofCoins;
					GuiEventManager.instance.player.playerCareerStatus.totalcoin  = player.playerCareerStatus.totalcoin ;
		
				}

	     
					// Both the field and the stored PressCount grow on every counted video,
					// whichever screen is current.
					i++;
						PlayerPrefs.SetInt("PressCount", PlayerPrefs.GetInt("PressCount") + 1);

	}
		
}
