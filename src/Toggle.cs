/*
 * Implements a two-state button. A click, or a single new touch, on its GUITexture calls Event
 * with the inspector-set name and then flips the face between normalTexture and pressedTexture.
 * The name decides the action: "ChangeBall" animates a BallSelection, "Volume" mutes or unmutes
 * AudioListener, and "Lcd" switches the LCD view and CameraRotation. Start sets the initial face
 * from GuiEventManager flags so it matches stored state. Input is ignored while an attached
 * PageAnimation is moving in or out.
 */
using UnityEngine;
//<summary>
//Toggle switches the volume, the LCD display and the ball selection of the game.
//</summary>
public class Toggle : MonoBehaviour
{
    public GUITexture lcdContent;
    /// <summary>
    /// Each Awake overwrites this field, so with several toggles in a scene it refers to whichever
    /// one woke last.
    /// </summary>
    public static Toggle instance;
		public RenderTexture renderTexture;
    public Texture2D lcdTexture;
	/// <summary>
	/// This field hides the inherited Object.name, so every comparison uses the inspector string,
	/// not the GameObject's name.
	/// </summary>
	public string name;
	public Texture2D normalTexture;
	public Texture2D pressedTexture;
    public bool tapOnce = false;
    private bool isBeingPressed = false;
    public GUIButtonAnimation guiButtonAnimation;
	public bool IsBeingPressed
	{
		get
		{
			return isBeingPressed;
		}
		set
		{
			isBeingPressed = value;
		}
	}
		private Vector3 mouseUpdate;
    void Awake()
    {
        instance = this;
        // Lookup by type-name string; the as cast leaves this field null when no such component is
        // attached.
        guiButtonAnimation = GetComponent("GUIButtonAnimation") as GUIButtonAnimation;
    }
	
	// Use this for initialization
	void Start () 
	{
		// For the volume button, the pressed face means muted (isvolume false).
		if(name=="Volume")
		{
			if(!GuiEventManager.instance.isvolume)
		   { 
				GetComponent<GUITexture>().texture = pressedTexture;
			}
			else
			{			
				GetComponent<GUITexture>().texture = normalTexture;
			}
		}

		// For the LCD button, the normal face means the LCD is on and showing the live
		// renderTexture; pressed shows the static lcdTexture.
		if (name == "Lcd")
		{
		if (GuiEventManager.instance != null) {
			if (GuiEventManager.instance.isLcdOn) {
					
					GetComponent<GUITexture>().texture = normalTexture;
					lcdContent.GetComponent<GUITexture>().texture = renderTexture;

				} else {
					GetComponent<GUITexture>().texture= pressedTexture;
					lcdContent.GetComponent<GUITexture>().texture = lcdTexture;
				}
			}
		
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			// Only exactly one touch is handled, so the loop below runs once.
			if (Input.touchCount == 1)
			{
				for (int i = 0; i < Input.touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (touch.phase == TouchPhase.Began)
					{
						PageAnimation pa = gameObject.GetComponent<PageAnimation>();		
						if(pa != null)
						{
							if(pa.incoming || pa.outgoing)
							{
								return;	
							}
						}
						
						// Shifts x left by the viewport's offset, because tempRect.x is a fraction
						// of screen width. Example: offset 0.1 on a 1000-pixel screen tests a
						// touch at x 600 as 500.
						if(GetComponent<GUITexture>().HitTest(new Vector3(touch.position.x - ResizingViewport.instance.tempRect.x*Screen.width,touch.position.y,0),Camera.main))
                        {					  		
							// Event runs before the face swaps because the ChangeBall branch reads
							// the current face to pick a direction.
							if(GetComponent<GUITexture>().texture == normalTexture)
							{
								Event(name);
                                GetComponent<GUITexture>().texture = pressedTexture;
							}
							else
							{
								Event(name);
                                GetComponent<GUITexture>().texture = normalTexture;
							}
						}					
					}
				}
			}
        }
        else if (Input.GetMouseButtonDown(0))
        {
			mouseUpdate = new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x*Screen.width,Input.mousePosition.y,0);
			PageAnimation pa = gameObject.GetComponent<PageAnimation>();		
						if(pa != null)
						{
							if(pa.incoming || pa.outgoing)
							{
								return;	
							}
						}
			// Same hit test and ordering as the touch path, using the offset-corrected mouse
			// position.
			if(GetComponent<GUITexture>().HitTest(mouseUpdate,Camera.main))
            {
				if (GetComponent<GUITexture>().texture == normalTexture)
                {
                    Event(name);
                    GetComponent<GUITexture>().texture = pressedTexture;
                }
                else
                {
                    Event(name);
                    GetComponent<GUITexture>().texture = normalTexture;
                }
			}
        }
	}
	
	
	public void Event(string name)
	{
		
		if (name == "ChangeBall")
        {
            // Needs a GameObject named "Football" with a BallSelection. Without one, the call
            // returns early, but the caller still flips the face.
            BallSelection ba = GameObject.Find("Football") == null ? null : GameObject.Find("Football").GetComponent<BallSelection>();
			
            if (ba == null)
            {
                return;
            }

            if (GetComponent<GUITexture>().texture == normalTexture)
            {
                // This guard keeps a second animation from starting while one is flagged active.
                if (!ba.isButtonAnimActive)
                {
                    ba.isButtonAnimActive = true;
                    ba.enabled = true;
                    // The coroutine runs on this Toggle, so deactivating this object stops it.
                    // Normal face grows the ball from 0 to maxRadius; pressed shrinks it back.
                    StartCoroutine(ba.ObjectAnimation(0, ba.maxRadius, true));
                }
            }
            else if (GetComponent<GUITexture>().texture == pressedTexture)
            {
                if (!ba.isButtonAnimActive)
                {
                    ba.isButtonAnimActive = true;
                    StartCoroutine(ba.ObjectAnimation(ba.maxRadius, 0, false));
                }
            }
        }
		// The names are distinct, so at most one of these branches acts on a given call.
		if(name=="Volume")
		{
			if(GuiEventManager.instance.isvolume)
			{
				GuiEventManager.instance.isvolume=false;				
				// AudioListener.volume is global, so this mutes all audio, not just this scene's.
				AudioListener.volume = 0;
			}
			else
			{
				 AudioListener.volume = 1;
				GuiEventManager.instance.isvolume=true;
			}
		}
		else
		if(name=="Lcd")
		{
			if(GuiEventManager.instance.isLcdOn)
			{
				GuiEventManager.instance.isLcdOn=false;		
				CameraRotation.instance.enabled=false;		
				lcdContent.GetComponent<GUITexture>().texture = lcdTexture; 
			}
			else
			{
				GuiEventManager.instance.isLcdOn=true;		
				CameraRotation.instance.enabled=true;		
				lcdContent.GetComponent<GUITexture>().texture = renderTexture; 
			}
		}
	}
}
