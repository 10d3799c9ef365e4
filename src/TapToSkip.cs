/*
 * Tap-to-skip overlay that closes either on a tap or on its own after 0.7 seconds. Start sets
 * GUIManager's Taptoskip flag. While that flag is set, the first mouse press or touch in Update
 * exits the overlay, restarts play through the camera's GameReset coroutine, and destroys the goal
 * and tap clones.
 */
using UnityEngine;
using System.Collections;
using some;

public class TapToSkip : GUIItemsManager
{

    // Use this for initialization
    void Start()
    {
        Init();
        GUIManager.instance.Taptoskip = true;
        StartCoroutine(CloseScreen());
    }
    void  Update()
    {
         // Clearing Taptoskip at the end of this block stops a later press from running the reset
         // or the destroys a second time.
         if (GUIManager.instance.Taptoskip && Input.GetMouseButtonDown(0))
        {
             State = eGUI_ITEMS_MANAGER_STATE.Exiting;
             onExitCompleteCallBack = CustomDestroy;
             StartCoroutine(CameraScript.instance.GameReset());
             Destroy(GUIManager.instance.goalClone);
             Destroy(GUIManager.instance.tapclone);
             GUIManager.instance.Taptoskip = false;
        }
    }
    public override void OnExitAnimationCompleted()
    {
    }
    public override void OnSelectedEvent(GUIItem item)
    {
        // A tap on the "Tap" item only starts the exit. It does not reset the game or clear the
        // flag.
        if (item.name == "Tap")
        {
            State = eGUI_ITEMS_MANAGER_STATE.Exiting;
            onExitCompleteCallBack = CustomDestroy;
        }
    }
    public void CustomDestroy()
    {
        Destroy(gameObject);
    }
    /// <summary>
    /// Unlike the popups, the state change happens inside the null check, so nothing is changed if
    /// the object is already gone when the coroutine starts.
    /// </summary>
    public IEnumerator CloseScreen()
    {
        if (this != null)
        {
            yield return new WaitForSeconds(0.7f);

            State = eGUI_ITEMS_MANAGER_STATE.Exiting;
            onExitCompleteCallBack = CustomDestroy;
        }
    }
}
