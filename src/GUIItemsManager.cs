/*
 * The base of every screen. Init finds the ScreenManager that loaded the screen and hands the
 * screen's items to it. Setting State to Exiting starts the exit: two frames later
 * OnExitAnimationCompleted and then onExitCompleteCallBack are called, and the screen's manager puts
 * up the screen that waits for it; entry ends in
 * OnEntryAnimationCompleted. checkUserButtonInput turns the back key into OnBackButton of the
 * screen opened last among those that listen for it.
 */
using UnityEngine;
using System.Collections;
using some;

public abstract class GUIItemsManager : MonoBehaviour
{
	public delegate void ExitCompleteCallBack();
	
	public ScreenManager _screenManager;
	public ExitCompleteCallBack onExitCompleteCallBack;
	
	private eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.Entering;
	
	private static int msScreensOpened;
	private int mOrder;
	private int mLastBackCheckFrame = -10;
	
	public eGUI_ITEMS_MANAGER_STATE State
	{
		get { return meState; }
		set
		{
			bool exitStarts = value == eGUI_ITEMS_MANAGER_STATE.Exiting && meState != eGUI_ITEMS_MANAGER_STATE.Exiting;
			meState = value;
			if (exitStarts && gameObject.activeInHierarchy)
				StartCoroutine(ExitAnimation());
		}
	}
	
	public void Init()
	{
		if (_screenManager == null)
		{
			for (Transform parent = transform.parent; parent != null && _screenManager == null; parent = parent.parent)
				_screenManager = parent.GetComponent<ScreenManager>();
		}
		mOrder = ++msScreensOpened;
		AssignItems(transform);
		if (meState == eGUI_ITEMS_MANAGER_STATE.Entering)
			StartCoroutine(EntryAnimation());
	}
	
	private void AssignItems(Transform parent)
	{
		foreach (Transform child in parent)
		{
			GUIItemButton button = child.GetComponent<GUIItemButton>();
			if (button != null)
				button._itemsManager = this;
			if (child.GetComponent<GUIItemsManager>() == null)
				AssignItems(child);
		}
	}
	
	private IEnumerator EntryAnimation()
	{
		yield return null;
		if (meState == eGUI_ITEMS_MANAGER_STATE.Entering)
		{
			meState = eGUI_ITEMS_MANAGER_STATE.Active;
			OnEntryAnimationCompleted();
		}
	}
	
	// Two frames: what the frame that started the exit works out after it (GUIManager.Gameover) is copied on by
	// the next frame's OnGUI and Update before the screen that comes next starts.
	private IEnumerator ExitAnimation()
	{
		yield return null;
		yield return null;
		meState = eGUI_ITEMS_MANAGER_STATE.Exited;
		OnExitAnimationCompleted();
		if (onExitCompleteCallBack != null)
			onExitCompleteCallBack();
		if (_screenManager != null)
			_screenManager.OnScreenExited(this);
	}
	
	void Update()
	{
		checkUserButtonInput();
	}
	
	public void checkUserButtonInput()
	{
		mLastBackCheckFrame = Time.frameCount;
		if (!Input.GetKeyDown(KeyCode.Escape) || !IsListeningForBack())
			return;
		foreach (GUIItemsManager other in FindObjectsOfType<GUIItemsManager>())
			if (other.mOrder > mOrder && other.IsListeningForBack())
				return;
		OnBackButton();
	}
	
	private bool IsListeningForBack()
	{
		return this != null && enabled && gameObject.activeInHierarchy && Time.frameCount - mLastBackCheckFrame <= 1
			&& meState != eGUI_ITEMS_MANAGER_STATE.Exiting && meState != eGUI_ITEMS_MANAGER_STATE.Exited;
	}
	
	// Not abstract: CameraScript is a GUIItemsManager with no items of its own.
	public virtual void OnSelectedEvent(GUIItem item)
	{
	}
	
	public virtual void OnBackButton()
	{
	}
	
	public virtual void OnExitAnimationCompleted()
	{
	}
	
	public virtual void OnEntryAnimationCompleted()
	{
	}
}
