/*
 * Scales the attached camera's viewport to the reference size from ResizingDefaultSizes. Other
 * scripts read ratio to scale GUI insets, and tempRect.x to offset touch positions.
 */
using UnityEngine;

public class ResizingViewport : MonoBehaviour
{
	
	public  static ResizingViewport instance;
	public Rect tempRect;
	public float ratio;
	public bool isTooWide;
	public bool isMenu;
	public bool isGameplay;
	float width;
	float height;
	
	void Awake()
	{
		instance = this;
		width = Screen.width;
		height = Screen.height;
		ratio = width/ResizingDefaultSizes.Instance.DefaultResolutionWidth;
		if(ratio > height/ResizingDefaultSizes.Instance.DefaultResolutionHeight)
		{
			ratio = height/ResizingDefaultSizes.Instance.DefaultResolutionHeight;
			isTooWide = true;
		}
	}
	
	void Update ()
	{
		
 		width = Screen.width;
		height = Screen.height;
		// Each frame, ratio comes from height alone and replaces the value from Awake. Example: a
		// 960 by 640 screen gives ratio 2 and width 852/960 = 0.8875, so the default branch
		// centres the viewport at x = 0.05625.
		ratio = height/ResizingDefaultSizes.Instance.DefaultResolutionHeight;
		
		
		tempRect.width = ResizingDefaultSizes.Instance.DefaultResolutionWidth * ratio / width;
		
		if(isMenu)
		{
			tempRect.height = 1;
			tempRect.x = 0;
			tempRect.y = 0;
		}
		else if(isGameplay)
		{
			tempRect.height = 1;
			tempRect.x = 0;
			tempRect.y = 0; 
			tempRect.width = 1f;
			// Gameplay uses the whole screen and disables this component after one frame, so the
			// rect is set only once.
			this.enabled=false;
		}
		else
		{
			tempRect.height = 1;
			tempRect.x = (1.0f - tempRect.width)/2;
			tempRect.y = 0;
		}
				
		if(GetComponent<Camera>().rect != tempRect)
		{
			GetComponent<Camera>().rect = tempRect;
		}
	}
}
