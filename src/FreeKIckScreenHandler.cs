/*
 * Free-kick setup screen. On start it pins the reward button at a fixed anchored position. If the
 * stored BeginingGame flag is zero, it disables the main camera and sets the flag to 1. Back goes
 * to the soccer kit screen, and play loads the loading screen.
 */
using UnityEngine;

public class FreeKIckScreenHandler : GUIItemsManager {
	
	GameObject _RewardMobBtn;
	// Use this for initialization
	void Start () {
	
		Init();
		_RewardMobBtn = GameObject.Find("RewardMobButton");
		_RewardMobBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(350,250);
		// GetInt returns 0 for a key that was never stored. So this branch also runs when no game
		// has set the flag yet.
		if(PlayerPrefs.GetInt("BeginingGame") == 0)
		{
			
			Camera.main.GetComponent<Camera>().enabled = false;
			PlayerPrefs.SetInt("BeginingGame",1);
		}

	}

	void CameraActivate()
	{
		
	}
	public override void OnBackButton ()
	{
		
		_screenManager.LoadScreen("MysoccerKit");				
	}
				
	public override void  OnSelectedEvent (GUIItem item)
	{
		
		if(item.name == "1_BackBtn")
		{
			_screenManager.LoadScreen("MysoccerKit");
		}
						

		
		
		
		if(item.name=="1_PlayBtn")
		{

			_screenManager.LoadScreen("LoadingScreen");     
				     
		}
		

	}
	void Custom() {
		switch(ExternalInterfaceHandler.Instance.BuildType) {
		case eEXTERNAL_Build_Type.Free:{
			break;
				}
		case eEXTERNAL_Build_Type.FreeWithAlphonso:{
			break;
				}
		case eEXTERNAL_Build_Type.Premium:{
			break;
				}
		case eEXTERNAL_Build_Type.Custom:{
			break;
				}
		case eEXTERNAL_Build_Type.CustomWithQuit:{
			break;
				}	
			}
		
	}

}
