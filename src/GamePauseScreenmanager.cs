using UnityEngine;

public class GamePauseScreenmanager : GUIItemsManager 
{
	public GUITexture _Menu;
	public bool _Ads ;
	
	// Initialization
	void Start () 
	{
		Custom ();

		_Ads = true;
		
		ExternalInterfaceHandler.Instance.SendRequest ( eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null );

		//to load full screen ads when pause screen loads
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		
		//to call full screen ad
		ExternalInterfaceHandler.Instance.SendRequest ( eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "2", null );
		
		// Initialization of the _GUIManager, screenList and screenManager.
		Init ();
		
	}//Start()
	
	// Back Button
	public override void OnBackButton ()
	{
		// Loading Screen with specified data
		_screenManager.LoadScreen ("GamePlay");
		GuiEventManager.instance.Resume ();
		
	}//OnBackButton ()
	
	// Whenever any entry Animation Complete or Finished
	public override void OnEntryAnimationCompleted ()
	{
		
	}//OnEntryAnimationCompleted ()
	
	// Event
	public override void OnSelectedEvent (GUIItem item)
	{
		// Checking for the Resume button object 
		if (item.name == "1_ResumeBtn") 
		{
			// Loading the screen with specified data
			_screenManager.LoadScreen ("GamePlay");
			GuiEventManager.instance.Resume ();
			
		}// End if
		
		// Checking for the Retry button object 
		if (item.name == "1_RetryBtn") {
			// Loading the screen with specified data
			_screenManager.LoadScreen ("GamePlay");
			GuiEventManager.instance.Retry ();
			
		}// End if
		
		// Checking for the Menu button object 
		if (item.name == "1_MenuBtn") {
			// Loading the main menu level
			Application.LoadLevel (1);
			
		}// End if
		
		//Volume On
		if (item.name == "Sound_On") {
			GuiEventManager.instance.isvolume = true;
			AudioListener.volume = 1;			
			
		}// End if
		
		//Volume Off
		if (item.name == "Sound_Off") {
			GuiEventManager.instance.isvolume = false;
			AudioListener.volume = 0;
		}
		
	}// OnSelectedEvent (GUIItem item)
	
	
	private void Custom ()
	{
		
		switch (ExternalInterfaceHandler.Instance.BuildType) {
			
		//========================================================================================	
		case eEXTERNAL_Build_Type.Free:
			
			_Ads = true;
			
			break;
		//========================================================================================
		
		//========================================================================================	
		case eEXTERNAL_Build_Type.Premium:
			
			break;
		//========================================================================================
		
		
		//========================================================================================	
		case eEXTERNAL_Build_Type.Custom:
			
			break;
		//========================================================================================
		
		
		//========================================================================================	
		case eEXTERNAL_Build_Type.CustomWithQuit:
			
			break;
		//========================================================================================
			
		}
		
	}//Custom()
	
}// GamePauseScreenmanager{}
