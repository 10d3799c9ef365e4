/*
 * Polls every listed GUIButton each frame and passes a press to GuiEventManager.EventHandler with
 * that button's create and delete prefabs, name and index. On start it hides the RemoveAds object
 * when the saved flag is 2. In gameplay it also sizes three bar textures to the screen.
 */
using UnityEngine;
using System.Collections;
using System;
// This script stores information about type of GUIButton and how many buttons are there in a layer.
// it also creates prefabs depending upon which button is pressed.
public class GUIButtonManager : MonoBehaviour
{
	
	public static GUIButtonManager instance;
	
	
	
	public bool DebugMode = false;
	
	public GUIButton[] buttons;
	
	int pressedIndex;
	
	GuiEventManager eventManager;
	
	public GUITexture[] texture;

	public static GUIButtonAnimation buttonAnimation = new GUIButtonAnimation();
	
	public bool isGamePlay;
	
	void Awake()
	{
		instance = this;
		eventManager = GameObject.Find("GUI Manager").GetComponent("GuiEventManager") as GuiEventManager;
	}
	
	void Start()
	{
		
		if (PlayerPrefs.GetInt ("isAddRemoved") == 2 )
		{
			if (GameObject.Find ("RemoveAds") != null)
			GameObject.Find ("RemoveAds").SetActive (false);
		}
	
		
		if (isGamePlay)
		{
			// Sizes come from a 616 by 322 design. On a 1232 by 644 screen every bar is 52 high:
			// the first spans the full width at y 592, the second is 460 wide at the bottom, and
			// the third is 264 wide against the right edge.
			Rect temp = texture[0].pixelInset;
			temp.width = Screen.width;
			temp.height = 26 * Screen.height / 322;
			temp.y = Screen.height - temp.height;
			texture[0].pixelInset = temp;
			
			temp = texture[1].pixelInset;
			temp.width = 230 * Screen.width / 616;
			temp.height = 26 * Screen.height / 322;
			temp.y = 0;
			texture[1].pixelInset = temp;
		
			temp = texture[2].pixelInset;
			temp.width = 132 * Screen.width / 616;
			temp.height = 26 * Screen.height / 322;
			
			temp.x = Screen.width - temp.width;
			texture[2].pixelInset = temp;
		
		}
		
	}
	
	void Update()
	{
		for (int i=0; i<buttons.Length ; i++)
		{
			ButtonPressed(i);
			
		
			
		}
		
		
		
	}
	 
	 
	private int ButtonPressed(int buttonIndex)
	{
		if (buttons[buttonIndex].IsBeingPressed)
		{
			// Other buttons get their normal texture back and are re-enabled; the pressed one is
			// disabled unless named leftClick or rightClick, so those arrows stay clickable.
			for (int i = 0; i < buttons.Length; i++)
			{
				if (i != buttonIndex)
				{
					buttons[i].GetComponent<GUITexture>().texture = buttons[i].normalTexture;
					buttons[i].enabled = true;
				}
				
				else if (buttons[i].name != "leftClick" && buttons[i].name != "rightClick")
				{
					buttons[i].enabled = false;
				}
			}
			
			pressedIndex = buttonIndex;
		
			//changing menu as per button choosen
			
		
			eventManager.EventHandler( buttons[pressedIndex].prefabCreate,buttons[pressedIndex].prefabDelete, buttons[pressedIndex].name, pressedIndex);
			
			if(buttons[buttonIndex].tapOnce)
			{
				buttons[buttonIndex].IsBeingPressed = false;
			}
			
			// Clearing the flag means each press is handled once.
			buttons[buttonIndex].IsBeingPressed = false;
			
			
			StartCoroutine (Wait (1f));
		
			return buttonIndex;
		}
		
		return buttonIndex;
	}
	
	
	IEnumerator Wait (float time)
	{
		yield return new WaitForSeconds (time);
	}
	
	public void setPrefab()
	{
		
	}
}
