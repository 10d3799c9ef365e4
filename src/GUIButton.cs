/*
 * Turns taps or clicks on this GUITexture into a press flag that GUIButtonManager reads and
 * clears. A press counts only when it begins and ends on the texture. The down event sets
 * beginPressed and swaps in the pressed texture. The up event then sets IsBeingPressed, or
 * restores the normal texture if the release is elsewhere. No input is read until the opening fade
 * has set fedinFedOut.
 */
using UnityEngine;

public class GUIButton : MonoBehaviour 
{
	public string name;
	public GameObject[] prefabCreate;
	public GameObject[] prefabDelete;
	
	
	public Texture2D normalTexture;
	public Texture2D pressedTexture;
	
	
	
	/// <summary>
	/// Set on release over the button and cleared by GUIButtonManager once it handles the press.
	/// </summary>
	private bool isBeingPressed = false;
	
	public bool tapOnce;
	
	
	public GUIButtonAnimation guiButtonAnimation;
	public static GUIButton instance;
	
	private Vector3 updatedMousePos;
	 
	void Awake()
	{
		guiButtonAnimation =  GetComponent("GUIButtonAnimation") as GUIButtonAnimation;
		instance = this;
	}
	 
	 
	 
	public bool IsBeingPressed {
		get {
			return isBeingPressed;
		}
		set {
			isBeingPressed = value;
		}
	}
	
	/// <summary>
	/// True from a press that starts on the button until its release.
	/// </summary>
	private bool beginPressed = false;
	

	
	
	void Update()
	{
	
		

		if (GuiEventManager.instance.fedinFedOut)
		{
			//anything besides iPhone platform is using mouse input...
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				// Touch input is handled only while exactly one finger is down.
				if (Input.touchCount == 1)
				{
					for (int i = 0; i < Input.touchCount; i++) {
						Touch touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began) {
							// Hit tests shift x left by the viewport's x offset, tempRect.x as a
							// fraction of Screen.width, so touches line up with the resized
							// viewport.
							if (GetComponent<GUITexture>().HitTest(new Vector3(touch.position.x - ResizingViewport.instance.tempRect.x * Screen.width, touch.position.y, 0), Camera.main)) {
								
								updatedMousePos = new Vector3(touch.position.x - ResizingViewport.instance.tempRect.x * Screen.width, touch.position.y,0f);
								
								beginPressed = true;
								GetComponent<GUITexture>().texture = pressedTexture;
							}
						}
						if (touch.phase == TouchPhase.Ended) {
							
							updatedMousePos = new Vector3(touch.position.x - ResizingViewport.instance.tempRect.x * Screen.width, touch.position.y,0f);
							
							
							
							if (GetComponent<GUITexture>().HitTest(updatedMousePos, Camera.main) && beginPressed) {
								GetComponent<GUITexture>().texture = pressedTexture;
								isBeingPressed = true;
								beginPressed = false;
							}
							else if (beginPressed)
							{
								beginPressed = false;
								isBeingPressed = false;
								GetComponent<GUITexture>().texture = normalTexture;
							}
						}
					}	
				}
			}
			else
			{
				if (Input.GetMouseButtonDown(0)) {
					
					
					
					
					if (GetComponent<GUITexture>().HitTest(new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x * Screen.width, Input.mousePosition.y, 0), Camera.main)) {
						updatedMousePos = new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x * Screen.width, Input.mousePosition.y,0f);
						
						
						beginPressed = true;
						GetComponent<GUITexture>().texture = pressedTexture;
					}
				}
				else if (Input.GetMouseButtonUp(0)) {
					
					
					updatedMousePos = new Vector3(Input.mousePosition.x -  ResizingViewport.instance.tempRect.x * Screen.width, Input.mousePosition.y,0f);
					
					
					
					if (GetComponent<GUITexture>().HitTest(updatedMousePos, Camera.main) && beginPressed) {
						isBeingPressed = true;
						GetComponent<GUITexture>().texture = pressedTexture;
						beginPressed = false;
					}
					else if (beginPressed)
					{
						beginPressed = false;
						isBeingPressed = false;
						GetComponent<GUITexture>().texture = normalTexture;
						// Only the mouse path resets clickedLayer when a press is released away
						// from the button.
						GuiEventManager.instance.clickedLayer = 0;
					}
				}
			}
			
		}
	}
	
}
