/*
 * A button of a screen. A press that begins and ends on its GUITexture, while the button and its
 * screen are enabled and the screen is not exiting, is passed to the screen's OnSelectedEvent.
 */
using UnityEngine;
using some;

public class GUIItemButton : GUIItem
{
	public Texture2D _texNormalState;
	public Texture2D _texSelectedState;
	
	public GUIItemsManager _itemsManager;
	private bool mbPressed;
	
	void Update ()
	{
		GUITexture texture = GetComponent<GUITexture>();
		if (_itemsManager == null || !_itemsManager.enabled || _itemsManager.State == eGUI_ITEMS_MANAGER_STATE.Exiting
		    || _itemsManager.State == eGUI_ITEMS_MANAGER_STATE.Exited || texture == null || !texture.enabled)
		{
			mbPressed = false;
			return;
		}
		
		if (Input.GetMouseButtonDown(0))
			mbPressed = texture.HitTest(Input.mousePosition);
		else if (Input.GetMouseButtonUp(0))
		{
			if (mbPressed && texture.HitTest(Input.mousePosition))
				_itemsManager.OnSelectedEvent(this);
			mbPressed = false;
		}
	}
}
