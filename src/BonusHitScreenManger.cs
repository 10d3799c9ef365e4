/*
 * Bonus-hit popup that picks one of five images from the current combo count and then closes
 * itself. Start raises the tap-to-skip flag, starts the close timer and sets the texture. About a
 * second later the timer moves the manager to Exiting and registers CustomDestroy, so the object
 * is removed when the exit completes.
 */
using UnityEngine;
using System.Collections;
using some;

public class BonusHitScreenManger : GUIItemsManager
{
    public Texture2D[] _Image;
    public GUITexture _GaolTextre;
    void Start()
    {
        Init();
        GUIManager.instance.Taptoskip = true;
        StartCoroutine(CloseScreen());
        // Only combo counts 3, 5, 7, 10 and 20 map to _Image indices 0 through 4, so the array
        // needs five entries. Any other count leaves the texture as it was set in the scene.
        if (GUIManager.instance.comboHit == 3)
        {
            _GaolTextre.texture = _Image[0];
        }
        else if (GUIManager.instance.comboHit == 5)
        {
            _GaolTextre.texture = _Image[1];
        }
        else if (GUIManager.instance.comboHit == 7)
            _GaolTextre.texture = _Image[2];
        else if (GUIManager.instance.comboHit == 10)
        {
            _GaolTextre.texture = _Image[3];
        }
        else if (GUIManager.instance.comboHit == 20)
        {
            _GaolTextre.texture = _Image[4];
        }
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
            yield return new WaitForSeconds(1f);
        }
        State = eGUI_ITEMS_MANAGER_STATE.Exiting;
        onExitCompleteCallBack = CustomDestroy;
    }
}
