/*
 * Goal popup that shows a randomly chosen image and then, about one second later, enters the
 * Exiting state. Its object is destroyed once the exit completes.
 */
using UnityEngine;
using System.Collections;
using some;

public class GoalPopup : GUIItemsManager
{
    public Texture2D[] _Image;
    public GUITexture _GaolTextre;
    void Start()
    {
        Init();
        GUIManager.instance.Taptoskip = true;
        StartCoroutine(CloseScreen());
        // The integer overload of Random.Range excludes its upper bound, so this picks _Image[0]
        // to _Image[3]. _Image must hold at least four textures.
        _GaolTextre.texture = _Image[Random.Range(0, 4)];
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
