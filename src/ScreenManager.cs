/*
 * Shows one screen at a time out of the screen prefabs it holds. LoadScreen lets the current screen
 * exit; once it has exited (a frame or more later, never in the same frame) a copy of the named
 * prefab is put in the scene, named as asked, as a root object: its scripts (RegionSelection) walk
 * the screen's root. A manager that shows nothing yet puts the screen up at once. userdata and
 * userdata1 carry where a screen was opened from.
 */
using UnityEngine;
using some;

public class ScreenManager : MonoBehaviour
{
	public GameObject[] _screens;
	public string _firstScreen;
	
	public string userdata;
	public string userdata1;
	
	private GameObject mCurrentScreen;
	private string mNextScreen;
	
	void Start()
	{
		if (!string.IsNullOrEmpty(_firstScreen) && mCurrentScreen == null)
			LoadScreen(_firstScreen);
	}
	
	public void LoadScreen(string screenName)
	{
		mNextScreen = screenName;
		if (mCurrentScreen == null)
			ShowNextScreen();
		else
			mCurrentScreen.GetComponent<GUIItemsManager>().State = eGUI_ITEMS_MANAGER_STATE.Exiting;
	}
	
	// Called by a screen of this manager once its exit has ended.
	public void OnScreenExited(GUIItemsManager screen)
	{
		if (screen.gameObject != mCurrentScreen)
			return;
		Destroy(mCurrentScreen);
		mCurrentScreen = null;
		if (mNextScreen != null)
			ShowNextScreen();
	}
	
	private void ShowNextScreen()
	{
		string screenName = mNextScreen;
		mNextScreen = null;
		foreach (GameObject screen in _screens)
		{
			if (screen == null || screen.name != screenName)
				continue;
			mCurrentScreen = (GameObject)Instantiate(screen);
			mCurrentScreen.name = screenName;
			GUIItemsManager itemsManager = mCurrentScreen.GetComponent<GUIItemsManager>();
			if (itemsManager != null)
				itemsManager._screenManager = this;
			return;
		}
		Debug.LogWarning("ScreenManager " + name + ": no screen named " + screenName);
	}
}
