/*
 * Runs a settings screen. It mirrors the external mic status in two toggle buttons, switches audio
 * on or off, shows the player's coin total and sends button presses to scene loads or the shop.
 * Start calls the base Init, then polls SetMicButtonStatus every half second so the buttons follow
 * mic changes made elsewhere. A mic request's callback also refreshes the buttons as soon as it
 * arrives. Pressing Escape goes back to scene 1.
 */
using UnityEngine;
using RewardMobSDK;
using System;

public class OptOutManager : GUIItemsManager {

	// Use this for initialization
	/// <summary>
	/// The mbispopupset. true if PopUpTween has been settled.
	/// </summary>
	private	bool mbispopupset = false;

	public GameObject _OptOutOn;
	public GameObject _OptOutoff;
	public static bool OptEscapeBool;

	public GUIText _TotalCoin;
	void Start () 
	{	
		Init(); // GUIItemsManager.cs
		Invoke("OnPopUpSettled", 0.3f);
        InvokeRepeating("SetMicButtonStatus", 0.0f, 0.5f);

        // A stored Sound value of 0 means audio on. An unset key also reads as 0, so audio starts
        // on by default.
        if(PlayerPrefs.GetInt("Sound")==0)
        {
            GuiEventManager.instance.isvolume = true;
            AudioListener.volume = 1.0f;
        }
        else
        {
            GuiEventManager.instance.isvolume = false;
            AudioListener.volume = 0f;
        }
        _TotalCoin.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
	/// <summary>
	/// Raises the pop up settled event method. But theoritically, It means popup is settled.
	/// </summary>
	void OnPopUpSettled()
	{
		mbispopupset =  true;
	
	}
	
	/// <summary>
	/// Raises the selected event.
	/// GUI item manager's abstract method.
	/// In shortly, user touch input is processed
	/// </summary>
	/// <param name="item">Item.</param>
	public override void OnSelectedEvent(GUIItem item) {
	
		//Action 
		if (item.name == "OptOutOn") { 
   
				// OptOutOn asks for the mic on with "1" and OptOutOff asks for it off with "0";
				// MicCallback then reads IsMicOn again, whatever the result string is.
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.MicStatus, "1", MicCallback);
		}else if (item.name == "OptOutOff") { 
				ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.MicStatus, "0", MicCallback);
		}else if (item.name == "1_BackBtn") { 
				Application.LoadLevel (1);
		} else if (item.name == "PrivacyPolicy") {
            Application.OpenURL("http://melvinor.com/privacy-policy/");
		} else if (item.name == "Sound_On") 
        {
            GuiEventManager.instance.isvolume = true;
            AudioListener.volume = 1.0f;
        } else if (item.name == "Sound_Off") 
        {
            GuiEventManager.instance.isvolume = false;
            AudioListener.volume = 0f;
        }
		else if (item.name == "CoinShop")
		{	

				GameManager.instance._shopItems = ShopItems.CoinShop;      
				
				_screenManager.LoadScreen("ShopScreen");
				GameManager.instance._SubScreen.LoadScreen("Empty");
				_screenManager.userdata = "Settings";
		}

	}

	void MicCallback(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
	{
		SetMicButtonStatus ();	
	}
	
	void SetMicButtonStatus()
	{
		// The visible button offers the opposite action: while the mic is on only OptOutoff shows,
		// and while it is off only OptOutOn shows.
		if (ExternalInterfaceHandler.Instance.IsMicOn == true) {
			_OptOutoff.gameObject.SetActive (true);
			_OptOutOn.gameObject.SetActive (false);
		} else {
			_OptOutoff.gameObject.SetActive (false);
			_OptOutOn.gameObject.SetActive (true);
		}
	}
}
