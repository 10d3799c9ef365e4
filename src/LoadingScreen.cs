/*
 * Drives a GUITexture bar's width every frame in one of two modes. With isLodingBar, Start
 * replaces the background music with a loading tune, hides the tap-to-play button and picks random
 * display images. Update then grows the bar over two seconds and, once the percentage passes 90,
 * fades the button in. With isstatusbar, Update sizes the bar from the player's career
 * xpPercentage and picks current and next level badges from GuiEventManager.instance.Menulevel. In
 * both modes the position and height are scaled by ResizingViewport.instance.ratio, so that
 * instance must be set before Start runs here.
 */
using UnityEngine;
    
    public class LoadingScreen : MonoBehaviour
    {
    	public GameObject gameplay;
    	public GUITexture myTexture;
    	private float startTime;
    	private Rect tempRect;
    	public float pi_X, pi_Y, pi_Width, pi_Height;
    	/// <summary>
    	/// Length of the loading fill in seconds; Update compares elapsed time against it.
    	/// </summary>
    	private float time = 2.0f;
    	private int per;
    	public GUIStyle mystyl;
    	public Rect perRect;
    	public Rect perRect1;
    	public GameObject prefab;
    	public GameObject deleteprefab;
    	public bool isLodingBar;
    	public bool isstatusbar;
    	public GUITexture level;
    	public GUITexture statustoreach;
    	public GUITexture xpto;
    	public GUIText xptovalue;
    	public GUIManager guiManager;
    	
    	public Camera camera1;
      public Camera cameragui;
     	public camera  cam;
    	public GUITexture displayTexture; 
    	public GUITexture displayTexture1;
     /// <summary>
     /// Alpha step per frame for the button fade: at 0.02 it takes 50 frames to go from 0 to 1.
     /// </summary>
     private float speed = 0.02f;
    	public Texture2D[] displayimage;
    	public Texture2D[] displayimage1;
    	public GUITexture taptoPlay;
    	 Color color1;
    	public bool istaptoPlay;
    	public static LoadingScreen instance;
    	public GameObject loadingtunePref;
    	 public GameObject loadingtuneclone;
    	 
    	void Start(){
    	
    		instance=this;
    			 camera1 = GameObject.Find ("Main Camera").GetComponent ("Camera") as Camera;
    		 if(isLodingBar){
    		 	Destroy(GuiEventManager.instance.bgMusicClone);
    		 loadingtuneclone = (GameObject)Instantiate(loadingtunePref,camera1.transform.position, Quaternion.identity);
    		taptoPlay.enabled=false;
    		taptoPlay.GetComponent<GUIButton>().enabled=false;
    			 // The button starts fully transparent, and Update raises color1.a toward 1.
    			 color1 = taptoPlay.color;
    			color1.a=0;
    			taptoPlay.color = color1;
    			// Random.Range with ints excludes its upper bound, so indices 0 to 10 are picked
    			// and each array needs at least 11 textures.
    			displayTexture.texture = displayimage[Random.Range(0,11)];
    			displayTexture1.texture = displayimage1[Random.Range(0,11)];
    		}
    		myTexture = gameObject.GetComponent<GUITexture>();
    		pi_X = myTexture.pixelInset.x;
    		pi_Y = myTexture.pixelInset.y;
    		// Only the width is scaled here, as the full length the fill grows to; x, y and height
    		// are scaled each frame in Update.
    		pi_Width = (myTexture.pixelInset.width) * ResizingViewport.instance.ratio;
    		pi_Height = myTexture.pixelInset.height;
    		startTime = Time.time;
    		gameplay = GameObject.Find("Gameplay");
      		guiManager =  GameObject.Find("/Prefabs/GameController").GetComponent ("GUIManager") as GUIManager;
    		 cam = GameObject.Find("Main Camera").GetComponent("camera") as camera;
    	   cameragui = GameObject.Find("/GUI2/Main Camera").GetComponent("Camera") as Camera;
    	}
    	
    	
    	
    	void Update ()
    	{
    	
    		if(isLodingBar){
    		if(istaptoPlay){
    		taptoPlay.enabled=true;
    		taptoPlay.GetComponent<GUIButton>().enabled=true;
    			color1.a = Mathf.MoveTowards(color1.a, 1.0f, speed);
    			taptoPlay.color = color1;
    			
    		}
    		// The color is applied before this check, so a frame that reaches exactly 1 shows full
    		// opacity, and the next frame starts again from 0; while istaptoPlay stays true the
    		// button keeps fading in repeatedly.
    		if(color1.a==1)
    		{
    		color1.a=0;
    		}
    		if (Time.time - startTime <= time)
    		{
    		
    		
    		tempRect.width = pi_Width*((Time.time - startTime)/time);
    		
    		// Example: 1.5 s elapsed of 2 gives 75. Above 90, after 1.8 s, it snaps to 100, which
    		// turns istaptoPlay on. Once elapsed time exceeds time, this block stops and the bar
    		// keeps its last width.
    		per = (int)(100*((Time.time - startTime)/time));
    		
    		if(per >90){
    		per = 100;
    		}
    		if(per ==100)
    		{
    		istaptoPlay = true;
    		}
    		
    		} 
    		}
    		
    		if(isstatusbar){
    		// At 100 or more the bar is full; below that the fill is proportional, so 45 gives
    		// 0.45 of pi_Width, using float division because xpPercentage is a float.
    		if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 100){
    		tempRect.width=pi_Width;
    		
     		
     		}
     		else
     		{
     		tempRect.width = pi_Width*((GuiEventManager.instance.player.playerCareerStatus.xpPercentage)/100);
    		}  
    		 
    		  
    		  
    		// Thresholds 100, 60, 32, 12 and 0 pick the current badge from Menulevel index 4 down
    		// to 0, and the next badge one index higher. At 100 there is no next level, so the
    		// target textures and text are cleared. A negative value matches no branch and leaves
    		// the textures unchanged.
    		if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 100){
    	
    			level.texture = GuiEventManager.instance.Menulevel[4];
    			
    			statustoreach.texture = null;
    			
    			xpto.texture = null;
    			
    			xptovalue.text = null;
    			
    			
    		}else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 60){
    		
    			level.texture = GuiEventManager.instance.Menulevel[3];
    			
    			statustoreach.texture = GuiEventManager.instance.Menulevel[4];
    			
    			
    		}else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 32){
    			 
    			level.texture = GuiEventManager.instance.Menulevel[2];
    			
    			statustoreach.texture = GuiEventManager.instance.Menulevel[3];
    			
    		}else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 12){
    			
    			level.texture = GuiEventManager.instance.Menulevel[1];
    			
    			statustoreach.texture = GuiEventManager.instance.Menulevel[2];
    			
    		}else  if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 0){
    		
    			level.texture = GuiEventManager.instance.Menulevel[0];
    			
    			statustoreach.texture = GuiEventManager.instance.Menulevel[1];
    			
    		}
    		
    		}
    		
    			tempRect.y = pi_Y * ResizingViewport.instance.ratio;
    			tempRect.x = pi_X * ResizingViewport.instance.ratio;
    			tempRect.height = pi_Height * ResizingViewport.instance.ratio;
    			
    			// Assigning only when the rect differs avoids rewriting pixelInset every frame.
    			if(myTexture.pixelInset != tempRect)
    			{
    				myTexture.pixelInset =tempRect ;
    			}
    	
    	}
    
}
