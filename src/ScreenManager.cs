/*
 * Shows one screen at a time out of the screen prefabs it holds. LoadScreen lets the current screen
 * exit and puts a copy of the named prefab in the scene, named as asked, as a root object: its
 * scripts (RegionSelection) walk the screen's root. userdata and userdata1 carry where a screen was
 * opened from.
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
	
	void Start()
	{
		if (!string.IsNullOrEmpty(_firstScreen) && mCurrentScreen == null)
			LoadScreen(_firstScreen);
	}
	
	public void LoadScreen(string screenName)
	{
		if (mCurrentScreen != null)
		{
			GUIItemsManager current = mCurrentScreen.GetComponent<GUIItemsManager>();
			if (current != null && current.State != eGUI_ITEMS_MANAGER_STATE.Exited)
				current.OnExitAnimationCompleted();
			mCurrentScreen.SetActive(false);
			Destroy(mCurrentScreen);
		}
		mCurrentScreen = null;
		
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
