/*
 * Level-up popup that chooses its image from the player's total XP band. Start enables tap-to-skip
 * and starts a one-second timer, which moves the manager into Exiting with CustomDestroy
 * registered as the exit callback.
 */
using UnityEngine;
using System.Collections;
using some;

public class LevelUpScreenManager : GUIItemsManager
{
    public Texture2D[] _Image;
    public GUITexture _GaolTextre;
    void Start()
    {
        Init();
        GUIManager.instance.Taptoskip = true;
        StartCoroutine(CloseScreen());
        // The bands are 30000 up to but not including 80000 for image 0, 80000 to 149999 for image
        // 1, 150000 to 249999 for image 2, and 250000 or more for image 3. For example, TotalXP
        // 120000 shows _Image[1]. Below 30000 the texture stays unchanged.
        if (GUIManager.instance.TotalXP >= 30000 && GUIManager.instance.TotalXP < 80000)
        {
            _GaolTextre.texture = _Image[0];
        }
        else if (GUIManager.instance.TotalXP >= 80000 && GUIManager.instance.TotalXP < 150000)
        {
            _GaolTextre.texture = _Image[1];
        }
        else if (GUIManager.instance.TotalXP >= 150000 && GUIManager.instance.TotalXP < 250000)
            _GaolTextre.texture = _Image[2];
        else if (GUIManager.instance.TotalXP >= 250000)
        {
            _GaolTextre.texture = _Image[3];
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
