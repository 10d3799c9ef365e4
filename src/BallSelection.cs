/*
 * Draws a radial menu of balls around this object and applies the one the player clicks. OnGUI
 * lays the balls out on an arc each frame and hit-tests clicks; ball 0 is always usable, while a
 * locked ball opens the revive popup once per showing. Closing runs ObjectAnimation, which shrinks
 * the radius and fades the menu, then disables this component so drawing stops.
 */
using UnityEngine;
using System.Collections;

public class BallSelection : MonoBehaviour {
	public static BallSelection instance;
	
	public Transform target;
	
	public bool isButtonActive = true;
	private Vector2 screenPos;
	public float maxRadius;
	private float radius;

	
	public Texture2D[] Balls;
	public Texture2D[] ballsTexture;
	public Texture2D[] textImage;
	public Vector2[] texturePos;
	
	public Texture2D lockTexture;
	
	public bool isButtonAnimActive;
	private Color uiColor;
	private float currentWidth;
	private float currentHeight;
	
	public GameObject RevivePref;
	private bool Revivebool;
	private void Awake()
	{
		Revivebool = true;
		currentWidth = Screen.width;
		currentHeight = Screen.height;
		// The radius scales with width against a 1024 base: a width of 800 gives 150 * 800 / 1024
		// = 117.1875, and widths above 1024 are held at 150.
		maxRadius = 150 *  currentWidth / 1024;
		
		if (Screen.width  > 1024)
		maxRadius = 150 ;
		
		// ChangeBall skips the close animation while SelectDefaultBall is still true, so ball 0 is
		// applied with the menu left open.
		if (VideoAddsScript.instance.SelectDefaultBall)
		{
			ChangeBall(0);
			VideoAddsScript.instance.SelectDefaultBall = false;
		}

	}
	
	void OnEnable()
	{
		// Re-arms the revive popup each time the menu is shown.
		Revivebool = true;
		
	}
	
	// Use this for initialization
	void Start ()
	{
		instance = this;
		target = transform;
		
		uiColor = GUI.color;
		
		screenPos  = (Vector2)Camera.main.WorldToScreenPoint(target.position);
		
	}
	
	
	void OnGUI()
	{
		
		GUI.color = uiColor;
		for (int i = 0 ; i < texturePos.Length ; i++)
		{
			// Balls fan out 50 degrees apart from 15 degrees: ball 0 at 15, ball 1 at 65, ball 2
			// at 115, ball 3 at 165.
			texturePos[i].x = screenPos.x + currentWidth/1024 *  radius * Mathf.Cos (Mathf.Deg2Rad *(i * 50 + 15)) ;
			texturePos[i].y = screenPos.y + currentWidth/1024 *  radius * Mathf.Sin (Mathf.Deg2Rad *(i * 50 + 15)) ;
			// GUI rects count y from the top, so the bottom-based y is flipped with currentHeight;
			// each icon is a square sized from its texture width.
			Rect position = new Rect (texturePos[i].x - (Balls[i].width *currentWidth/1024 /2) , currentHeight - texturePos[i].y - (Balls[i].width *currentWidth/1024 /2), Balls[i].width *currentWidth/1024 ,Balls[i].width *currentWidth/1024) ;
			
				
			GUI.DrawTexture (position,Balls[i],ScaleMode.StretchToFill,true,10.0f);
			
			// Ball 0 never gets the lock overlay; ball i reads lockBallTextureflag[i - 1], where
			// true means unlocked.
			if (i > 0 && !GuiEventManager.instance.lockBallTextureflag[i-1])
			{
			
				GUI.DrawTexture (position, lockTexture, ScaleMode.StretchToFill,true,10.0f);
			}
			
			
			position = new Rect (texturePos[i].x - (textImage[i].width *(currentWidth/1024) /2) ,  currentHeight - texturePos[i].y + (Balls[i].width *(currentWidth/1024) /2), textImage[i].width *(currentWidth/1024) ,textImage[i].height *currentWidth/1024) ;
			GUI.DrawTexture (position,textImage[i],ScaleMode.StretchToFill,true,10.0f);
		}
		
		if (isButtonActive && (Input.GetMouseButtonDown(0) || Input.anyKey))
		{
			int selectedBall = -1;
			for (int i = 0; i < texturePos.Length; i++)
			{
				Rect rect = new Rect(texturePos[i].x - (Balls[i].width *(currentWidth/1024) /4), texturePos[i].y - (Balls[i].width *(currentWidth/1024) /4), Balls[i].width *(currentWidth/1024) /2, Balls[i].width *(currentWidth/1024) /2);
				
				if ( rect.Contains(Input.mousePosition))
				{
					selectedBall = i;
					Debug.Log("GetInimp:"+selectedBall);
					break;
				}
			}
			
			// A click outside every ball closes the menu.
			if (selectedBall == -1)
			{
				StartCoroutine (ObjectAnimation (maxRadius, 0 ,false));
			}
			else
			{
				
				if (selectedBall >= 1)
				{
					if (selectedBall == 1)
					{
						VideoAddsScript.instance.BallIndex = 1;
						VideoAddsScript.instance.SecondBall = true;
						VideoAddsScript.instance.SelectDefaultBall = false;
						
					}
					
					if (selectedBall == 2)
					{
						VideoAddsScript.instance.BallIndex = 2;
						VideoAddsScript.instance.ThirdBall = true;
						VideoAddsScript.instance.SelectDefaultBall = false;
					}
					
					if (selectedBall == 3)
					{
						VideoAddsScript.instance.BallIndex = 3;
						VideoAddsScript.instance.ForthBall = true;
						VideoAddsScript.instance.SelectDefaultBall = false;
					}
					
					
					// An unlocked ball clears the three flags just set and is applied at once; a
					// locked one keeps its flag and goes to the revive branch.
					if (GuiEventManager.instance.lockBallTextureflag[selectedBall - 1])
					{
						VideoAddsScript.instance.SecondBall = false;
						VideoAddsScript.instance.ThirdBall = false;
						VideoAddsScript.instance.ForthBall = false;
						Debug.Log (GuiEventManager.instance.lockBallTextureflag[selectedBall - 1]);
				
						target.GetComponent<Renderer>().material.SetTexture("_MainTex", ballsTexture[selectedBall]);
						FlickHandler.instance.ballIndex = selectedBall;
						StartCoroutine (ObjectAnimation (maxRadius, 0 ,false));
					}
					
					else if (Revivebool)
					{
						// Cleared here so further clicks on locked balls open no more popups until
						// OnEnable runs again.
						Revivebool = false;
						
						StartCoroutine (ObjectAnimation (maxRadius, 0 ,false));
						Invoke ("CallRevivePopUp",0.2f);
						
						
						// While the popup is up, the pause and ball-select buttons are off and the
						// rotation camera and its script are on.
						GameObject.Find ("GamePlay/1_PauseBtn").GetComponent<GUIItemButton>().enabled = false;
						GameObject.Find ("GamePlay/1_SelectBallBtn").GetComponent<GUIItemButton>().enabled = false;
						GameObject.Find ("CameraRotation").GetComponent<Camera>().enabled = true;
						GameObject.Find ("CameraRotation").GetComponent<CameraRotation>().enabled = true;
						
					}
				}
				
				
				if (selectedBall == 0)
				{
					target.GetComponent<Renderer>().material.SetTexture("_MainTex", ballsTexture[selectedBall]);
					FlickHandler.instance.ballIndex = selectedBall;
					StartCoroutine (ObjectAnimation (maxRadius, 0 ,false));
				}
			}
		}
		
	}
	
	
	
	
	void CallRevivePopUp ()
	{
		Instantiate(RevivePref);
	}
	
	/// <summary>
	/// Alpha is radius / 100, and radius moves by 10 per frame, so from 150 it goes 150, 140, ...,
	/// 0. An outgoing run ends by disabling this component; an incoming one reopens clicks.
	/// </summary>
	public IEnumerator ObjectAnimation (float startRadius, float targetRadius, bool isInComing)
	{
		radius = startRadius;
		uiColor.a =  startRadius /100;
		
		
		
		startRadius = Mathf.MoveTowards (startRadius, targetRadius, 10f);
		// radius holds the value before this step, so the end is seen on the call that starts at
		// the target.
		if (radius.Equals (targetRadius))
		{
			if (!isInComing)
			{
				this.enabled = false;
				isButtonActive = false;
			}
			else
			{
				isButtonActive = true;
			}
			isButtonAnimActive = false;
			radius = targetRadius;
		}
		
		else
		{
			yield return new WaitForEndOfFrame();
			StartCoroutine (ObjectAnimation (startRadius, targetRadius, isInComing));
		}
		
	}
	
	/// <summary>
	/// The menu closes only when SelectDefaultBall is false.
	/// </summary>
	public void ChangeBall (int selectedIndex )
	{
		target.GetComponent<Renderer>().material.SetTexture("_MainTex", ballsTexture[selectedIndex]);
		FlickHandler.instance.ballIndex = selectedIndex;
		
		if (!VideoAddsScript.instance.SelectDefaultBall)
		{
			StartCoroutine (ObjectAnimation (maxRadius, 0 ,false));
		}
	}

}
