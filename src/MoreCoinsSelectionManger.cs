/*
 * Coin shop page that, once its entry animation finishes, re-enables scroll touch input and asks
 * ShopScreenManager to recheck whether its buy button should be active.
 */
using UnityEngine;
using some;

public class MoreCoinsSelectionManger : GUIItemsManager
{
    // Use this for initialization
    void Start()
    {
        Init();
    }
    void Update()
    {
    }
    public override void OnEntryAnimationCompleted()
    {
        scrollTouch.instance.enabled = true;
        ShopScreenManager.instance.ChkForBuyBtnActivation();
    }
    public override void OnSelectedEvent(GUIItem item)
    {
        if (item.name == "")
        {
        }
    }
}
