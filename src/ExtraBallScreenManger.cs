/*
 * Extra-ball popup with no image selection of its own. Start enables tap-to-skip and runs
 * CloseScreen, which after one second puts the manager into Exiting with CustomDestroy as the exit
 * callback.
 */
using UnityEngine;
using System.Collections;
using some;

public class ExtraBallScreenManger : GUIItemsManager
{
    public Texture2D[] _Image;
    public GUITexture _GaolTextre;
    void Start()
    {
        Init();
        GUIManager.instance.Taptoskip = true;
        StartCoroutine(CloseScreen());
    }
    public override void OnExitAnimationCompleted()
    {
    }
    public override void OnSelectedEvent(GUIItem item)
    {
    }
    public void CustomDestroy()
    {
        Destroy(gameObject);
    }
    public IEnumerator CloseScreen()
    {
        if (this != null)
        {
            // The one-second wait is the popup's on-screen time before its exit animation begins.
            yield return new WaitForSeconds(1f);
        }
        State = eGUI_ITEMS_MANAGER_STATE.Exiting;
        onExitCompleteCallBack = CustomDestroy;
    }
}
