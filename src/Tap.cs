/*
 * Detects a tap on this object's GUITexture. A press must begin inside the texture and end inside
 * it; then isBeingPressed becomes true and the object's name is passed to
 * MySoccerKit.instance.ChangeTexture. On iPhone a single touch is read, and elsewhere the left
 * mouse button. Positions are shifted by the viewport's x offset so hits match the centred camera.
 */
using UnityEngine;

public class Tap : MonoBehaviour
{
    public bool tapOnce = false;
    private bool isBeingPressed = false;
    public GUIButtonAnimation guiButtonAnimation;
    private bool beginPressed ;
    private Vector3 mouseUpdate;
    
    void Start()
    {
        guiButtonAnimation = GetComponent("GUIButtonAnimation") as GUIButtonAnimation;
        
    }
    void Update()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
        // track a single touch as a "cursor"
		if(Input.touchCount == 1){
		    for (int i = 0; i < Input.touchCount; ++i) {
		        Touch touch = Input.GetTouch(i);
		        if(touch.phase == TouchPhase.Began) {
		            // ~ handle the start of a touch ~
		              mouseUpdate = new Vector3(touch.position.x -ResizingViewport.instance.tempRect.x * Screen.width , touch.position.y ,0);
				       if(GetComponent<GUITexture>().HitTest(mouseUpdate, Camera.main))
				        {
				        	 // Cleared at each release, so every tap must begin inside.
				        	 beginPressed = true;
				        }
		        } else if(touch.phase == TouchPhase.Ended) {
		            // ~ handle the end of a touch ~
		            mouseUpdate = new Vector3(touch.position.x -ResizingViewport.instance.tempRect.x * Screen.width , touch.position.y ,0);
				       if(GetComponent<GUITexture>().HitTest(mouseUpdate, Camera.main) && beginPressed == true)
				        {
				        	 // This class only ever sets the flag to true; it goes back to false
				        	 // only through the IsBeingPressed setter.
				        	 isBeingPressed = true;
				        	 MySoccerKit.instance.ChangeTexture(gameObject.name);
				        }
				       beginPressed = false;
		        }
		    }
		 }
        }
        else
        {
        
        	  if(Input.GetMouseButtonDown(0))
				       {
				       mouseUpdate = new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x * Screen.width, Input.mousePosition.y  ,0  );
				       if(GetComponent<GUITexture>().HitTest(mouseUpdate, Camera.main))
				        {
				        	 beginPressed = true;
				        }
				       }
				  else if(Input.GetMouseButtonUp(0))
				        {
				       			 mouseUpdate = new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x * Screen.width, Input.mousePosition.y  ,0 );
				  				 if(GetComponent<GUITexture>().HitTest(mouseUpdate, Camera.main) && beginPressed == true)
				                   {
				                  
				                   isBeingPressed = true;
				                  
				                   MySoccerKit.instance.ChangeTexture(gameObject.name);
				                   
				                  
				                   }
				          
				       beginPressed = false;
				        }
        		
        }
    }
    public bool IsBeingPressed{
        get{return isBeingPressed;}
        set{isBeingPressed = value;}
       }
}
