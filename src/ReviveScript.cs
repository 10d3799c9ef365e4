/*
 * Runs the popup that offers to unlock the pending ball by watching videos or by paying coins. The
 * SecondBall, ThirdBall and ForthBall flags on VideoAddsScript say which ball is pending. That
 * ball's remaining video count (VideoCount, VideoCount2 or VideoCount3) sets both the count shown
 * and the coin price. Every closing path re-enables the pause and ball-select buttons, disables
 * the CameraRotation camera and its script, and destroys the popup. The video and NoThanks paths
 * also clear all three pending flags.
 */
using UnityEngine;

public class ReviveScript : GUIItemsManager {

	public static ReviveScript instance ;

	GUIManager guiManager;

	public Player player;

	public GuiEventManager guiEventManager; 
	public GameObject RevivePopup ;
	public GameObject V2;
	public GameObject V3;
	public GameObject V4;

	public GameObject RemainingValue ;

	public GameObject CoinText ;

	/// <summary>
	/// Price of the pending ball, recomputed every frame in Update as remaining videos times 50;
	/// OnSelectedEvent compares the balance with this cached value.
	/// </summary>
	public int CoinsForBallUnlock ; 

	public GameObject NotEnoughCoins; 

	public GUIText _CoinsAvailable;



	// Use this for initialization
	void Start () {


		instance = this ;

		Init();

		
		// Same scene-path lookup as in the other scripts; the coin purchase needs it to take the
		// coins.
		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;

		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate ;




		// The not-enough-coins message starts hidden and is shown only for two seconds after a
		// refused purchase.
		NotEnoughCoins.GetComponent<GUIText>().enabled = false;

		// Finds the popup by its instantiated clone name and places it at a fixed local position.
		RevivePopup = GameObject.Find("GameRevive(Clone)");
		guiEventManager = GameObject.Find("GUI2/GUI Manager").GetComponent<GuiEventManager>();
		_CoinsAvailable.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString() ;

		RevivePopup.transform.localPosition = new Vector3(-0.49f ,0.87f) ;
		// Hides the panels of the other balls, so only the pending ball's panel (V2, V3 or V4)
		// stays visible; if no flag is set, all three stay visible.
		if(VideoAddsScript.instance.SecondBall)
		{
			V3.SetActive(false);
			V4.SetActive(false);
		}

		if(VideoAddsScript.instance.ThirdBall)
		{
			V2.SetActive(false);
			V4.SetActive(false);
		}
		
		if(VideoAddsScript.instance.ForthBall)
		{
			V3.SetActive(false);
			V2.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {

		// The coin label is refreshed every frame, so totals changed by purchases or rewarded
		// videos show at once.
		_CoinsAvailable.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();

		// The popup closes only when the pending ball's own counter is zero, which VideoAddsScript
		// reaches by counting down once per completed video; clearing all three flags stops later
		// frames from repeating the close.
		if(VideoAddsScript.instance.SecondBall)
		if(VideoAddsScript.instance.VideoCount == 0)
		{
			VideoAddsScript.instance.SecondBall = false;
			VideoAddsScript.instance.ThirdBall = false;
			VideoAddsScript.instance.ForthBall = false;
			(GameObject.Find("GamePlay/1_PauseBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
			(GameObject.Find("GamePlay/1_SelectBallBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
			(GameObject.Find("CameraRotation").GetComponent("Camera") as Camera).enabled= false ;
			(GameObject.Find("CameraRotation").GetComponent("CameraRotation") as CameraRotation).enabled = false ;
			Destroy(RevivePopup );
		}
		if(VideoAddsScript.instance.ThirdBall)
		if(VideoAddsScript.instance.VideoCount2 == 0)
		{
			VideoAddsScript.instance.SecondBall = false;
			VideoAddsScript.instance.ThirdBall = false;
			VideoAddsScript.instance.ForthBall = false;
			(GameObject.Find("GamePlay/1_PauseBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
			(GameObject.Find("GamePlay/1_SelectBallBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
			(GameObject.Find("CameraRotation").GetComponent("Camera") as Camera).enabled= false ;
			(GameObject.Find("CameraRotation").GetComponent("CameraRotation") as CameraRotation).enabled = false ;
			Destroy(RevivePopup );
		}

		if(VideoAddsScript.instance.ForthBall)
		if(VideoAddsScript.instance.VideoCount3 == 0)
		{
			VideoAddsScript.instance.SecondBall = false;
			VideoAddsScript.instance.ThirdBall = false;
			VideoAddsScript.instance.ForthBall = false;
			(GameObject.Find("GamePlay/1_PauseBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
			(GameObject.Find("GamePlay/1_SelectBallBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
			(GameObject.Find("CameraRotation").GetComponent("Camera") as Camera).enabled= false ;
			(GameObject.Find("CameraRotation").GetComponent("CameraRotation") as CameraRotation).enabled = false ;
			Destroy(RevivePopup );
		}


		// Example: with SecondBall set and VideoCount at 3, the label shows 3 and the price is
		// 150; after one more video it shows 2 and 100.
		if(VideoAddsScript.instance.SecondBall)
		{
			RemainingValue.GetComponent<GUIText>().text = VideoAddsScript.instance.VideoCount.ToString();
			CoinsForBallUnlock = VideoAddsScript.instance.VideoCount  * 50;
			CoinText.GetComponent<GUIText>().text = CoinsForBallUnlock.ToString();
		}
		if(VideoAddsScript.instance.ThirdBall)
		{
			RemainingValue.GetComponent<GUIText>().text = VideoAddsScript.instance.VideoCount2.ToString();
			CoinsForBallUnlock = VideoAddsScript.instance.VideoCount2 * 50;
			CoinText.GetComponent<GUIText>().text =   CoinsForBallUnlock.ToString();
		}

		if(VideoAddsScript.instance.ForthBall)
		{
			RemainingValue.GetComponent<GUIText>().text = VideoAddsScript.instance.VideoCount3.ToString();
			CoinsForBallUnlock = VideoAddsScript.instance.VideoCount3 * 50;
			CoinText.GetComponent<GUIText>().text =   CoinsForBallUnlock.ToString();
		}
	}

	public override void OnSelectedEvent(GUIItem item) {




		// Declining clears all pending flags, so neither Update nor a later CoinsBtn press acts on
		// this ball.
		if(item.name == "NoThanks")
		{

			VideoAddsScript.instance.SecondBall = false;
			VideoAddsScript.instance.ThirdBall = false;
			VideoAddsScript.instance.ForthBall = false;
			(GameObject.Find("GamePlay/1_PauseBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
			(GameObject.Find("GamePlay/1_SelectBallBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
			(GameObject.Find("CameraRotation").GetComponent("Camera") as Camera).enabled= false ;
			(GameObject.Find("CameraRotation").GetComponent("CameraRotation") as CameraRotation).enabled = false ;
			Destroy(RevivePopup );



		}

		if(item.name == "CoinsBtn")
		{





			if(VideoAddsScript.instance.SecondBall)
		{
				// The balance must be strictly greater than the price: with a price of 150, 151
				// coins buys the ball, but exactly 150 shows the not-enough-coins message.
				if(GuiEventManager.instance.player.playerCareerStatus.totalcoin > CoinsForBallUnlock)
			{
					// Coins are taken from GUIManager's extraCoins and recomputed into
					// NumberofCoins, then copied into both the local player and the
					// GuiEventManager player so every reader sees the new total.
					guiManager.extraCoins -= CoinsForBallUnlock;
					guiManager.UpdateNumberOfcoins();
					player.playerCareerStatus.totalcoin  =  guiManager.NumberofCoins;
					GuiEventManager.instance.player.playerCareerStatus.totalcoin  = player.playerCareerStatus.totalcoin ;
					// The unlock flag index is the ball number minus one: index 0 goes with
					// ChangeBall(1), 1 with 2 and 2 with 3, matching VideoAddsScript's BallIndex -
					// 1.
					guiEventManager.lockBallTextureflag[0] = true ;
					BallSelection.instance.ChangeBall(1);
					VideoAddsScript.instance.FreeVideoSecondBall = true;
					(GameObject.Find("GamePlay/1_PauseBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
					(GameObject.Find("GamePlay/1_SelectBallBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
					(GameObject.Find("CameraRotation").GetComponent("Camera") as Camera).enabled= false ;
					(GameObject.Find("CameraRotation").GetComponent("CameraRotation") as CameraRotation).enabled = false ;
					Destroy(RevivePopup );
			}
			else
			{
				// Shows the warning and schedules DelayForNotEnoughCoins to hide it after two
				// seconds; each press schedules another hide.
				NotEnoughCoins.GetComponent<GUIText>().enabled = true ;
				Invoke("DelayForNotEnoughCoins",2f);
			
			}
		}
		if(VideoAddsScript.instance.ThirdBall)
		{
				if(GuiEventManager.instance.player.playerCareerStatus.totalcoin > CoinsForBallUnlock)
			{
					guiManager.extraCoins -= CoinsForBallUnlock;
					guiManager.UpdateNumberOfcoins();
					player.playerCareerStatus.totalcoin  =  guiManager.NumberofCoins;
					GuiEventManager.instance.player.playerCareerStatus.totalcoin  = player.playerCareerStatus.totalcoin ;
					
					guiEventManager.lockBallTextureflag[1] = true ;
				BallSelection.instance.ChangeBall(2);
					VideoAddsScript.instance.FreeVideoThirdBall = true;
					(GameObject.Find("GamePlay/1_PauseBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
					(GameObject.Find("GamePlay/1_SelectBallBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
					(GameObject.Find("CameraRotation").GetComponent("Camera") as Camera).enabled= false ;
					(GameObject.Find("CameraRotation").GetComponent("CameraRotation") as CameraRotation).enabled = false ;
					Destroy(RevivePopup );
			}
			else
			{
				NotEnoughCoins.GetComponent<GUIText>().enabled = true ;
				Invoke("DelayForNotEnoughCoins",2f);
				
			}
		}
		if(VideoAddsScript.instance.ForthBall)
		{
				if(GuiEventManager.instance.player.playerCareerStatus.totalcoin > CoinsForBallUnlock)
			{
					guiManager.extraCoins -= CoinsForBallUnlock;
					guiManager.UpdateNumberOfcoins();
					player.playerCareerStatus.totalcoin  =  guiManager.NumberofCoins;
					GuiEventManager.instance.player.playerCareerStatus.totalcoin  = player.playerCareerStatus.totalcoin ;
					
					guiEventManager.lockBallTextureflag[2] = true ;
				BallSelection.instance.ChangeBall(3);
					VideoAddsScript.instance.FreeVideoForthBall = true;
					(GameObject.Find("GamePlay/1_PauseBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
					(GameObject.Find("GamePlay/1_SelectBallBtn").GetComponent("GUIItemButton") as GUIItemButton).enabled=true;
					(GameObject.Find("CameraRotation").GetComponent("Camera") as Camera).enabled= false ;
					(GameObject.Find("CameraRotation").GetComponent("CameraRotation") as CameraRotation).enabled = false ;
					Destroy(RevivePopup );
			}
			else
			{
				NotEnoughCoins.GetComponent<GUIText>().enabled = true ;
				Invoke("DelayForNotEnoughCoins",2f);
				
			}
		}
		}
		if(item.name == "FreeVideo")
		{
		 // Starts a rewarded video. The countdown and any unlock happen later in VideoAddsScript's
		 // callback, and Update then sees the zero count and closes the popup.
		 VideoAddsScript.instance.ShowVideoAds();
		}


		
	}
	void DelayForNotEnoughCoins()
	{
		NotEnoughCoins.GetComponent<GUIText>().enabled = false ;

	}

}
