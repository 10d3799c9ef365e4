/*
 * Popup that starts an arcade mode from the main menu. The penalty or free-kick button sets the
 * shared game mode, loads the empty screen on this manager and the soccer kit screen on the main
 * manager, and hides the menu reward object. The back button only loads the empty screen.
 */
using UnityEngine;


	public class ArcadeScreenPopUp : GUIItemsManager {

    GameObject MainMenuReardMob;
    // Use this for initialization
    void Start () {
		
		Init();
        // Looked up by name once here, so that either button handler can hide it later.
        MainMenuReardMob = GameObject.Find("MainMenuReardMob");
    }
		public override void OnBackButton ()
		{
		_screenManager.LoadScreen("Empty");
		}
		public override void  OnSelectedEvent (GUIItem item)
		{
			if(item.name=="1_PenaltyBtn")
			{
				
				_screenManager.LoadScreen("Empty");
				_screenManager.userdata1="MainMenu";
                GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadePenalty;
					GameManager.instance._MainScreen.LoadScreen("MysoccerKit");
					// Only the penalty branch writes this flag. A free-kick start leaves its
					// current stored value unchanged.
					PlayerPrefs.SetInt ("BeginingGame", 1);
					_screenManager.userdata1 = "MainMenu";
                    MainMenuReardMob.gameObject.SetActive(false);
		}

			if(item.name=="1_FreeKickBtn")
			{
				_screenManager.LoadScreen("Empty");
				_screenManager.userdata1="MainMenu";
                GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.ArcadeFreeKickManual;
					GameManager.instance._MainScreen.LoadScreen("MysoccerKit");
                    MainMenuReardMob.gameObject.SetActive(false);
		}
		}
		}
