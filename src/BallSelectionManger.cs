/*
 * Shop page for balls. Each frame it shows the static GuiEventManager.cost in the coins-needed
 * label. After its entry animation it re-enables scrolling and asks the shop to recheck the buy
 * button.
 */
using UnityEngine;
using some;

public class BallSelectionManger : GUIItemsManager
{

    public GUIText _CoinsNeeded;
    // Use this for initialization
    void Start()
    {
        Init();
    }
    void Update()
    {
        _CoinsNeeded.text = GuiEventManager.cost.ToString();
    }
    public override void OnEntryAnimationCompleted()
    {
        scrollTouch.instance.enabled = true;
        ShopScreenManager.instance.ChkForBuyBtnActivation();
    }
    public override void OnSelectedEvent(GUIItem item)
    {
    }
}
