/*
 * Turns a mouse or touch swipe that starts near the football into a kick. Update runs a state
 * machine on meFlickStatus: Ildle waits for a press near the ball's screen position, and
 * CapturingInput tracks swipe length and duration. On release or timeout, HandleCapturingInput
 * builds a force from GetAngle and GetSpeed, adjusts it per ball type, passes it to the ball's
 * FlickItemHandler, switches the camera and moves to CapturingSwing. In CapturingSwing, horizontal
 * finger movement after the kick becomes lateral velocity that curves the ball. iPhone builds and
 * other platforms take separate branches with slightly different thresholds.
 */
using UnityEngine;

public class FlickHandler : MonoBehaviour 
{
	public int detectionRange;
	/// <summary>
	/// Seconds the button has been held in the current swipe. A press near the ball resets it, and
	/// it keeps counting after the kick in CapturingSwing.
	/// </summary>
	private float mfFlickTime = 0;
	public Vector3 mvWorldAngle;
	private Vector3 mvTouchStart; // GUI touch point
	private Vector3 mvTouchMove; // GUI touch point
	private Vector3 mvTouchEnd; // GUI touch point
	private bool mbValidFlickFound = false;
	public eFLICK_STATUS meFlickStatus;
	private Vector2 mvPrevTouchPos;
	 
	public ResolutionHelper _resHelper;
	public GuiEventManager _guiEventManager;
	public GameObject _flickItemGO;
	public bool _bFlickEnable = false;
	public eFLICK_TYPE _eFlickType;
	/// <summary>
	/// Pixels of vertical travel needed to mark a swipe valid, and the minimum total swipe length
	/// before a kick fires.
	/// </summary>
	public int _iComfortZone;

	/// <summary>
	/// A held swipe fires once its duration passes this many seconds, even without a release.
	/// </summary>
	public float _fMaxTimeOfFlick = 0.2f;
	/// <summary>
	/// Used by HandleSlowMotionEffect to slow time while the ball is near this point.
	/// </summary>
	public Vector3 _targetAreaForSlowMotion;
	public bool _bEnableSlowMotion = true;
	public float _fSlowMotionPlayTime = 2;
	private bool mbPlayingSlowMotion = false;
	private float mfSlowMotionPlayedTime = 0;
	public float _distForSlowMotion = 1.0f;
   
	public static FlickHandler instance;
	public Goalkeeper goalkeeper;
 
	public GameObject trailObject;
	 
   
	private bool iosDevice;
	private Ray ray;
	private RaycastHit hit;
	
	private Vector3 startPoint;
	private Vector3 endPoint;
	private Vector3 worldinilPos;
	private Vector3 worldfinalPos;
  
	public Balltype balltype;
	public int ballIndex;

	private TextureScrpt textureScript;

	public GameObject tutorial;

	private GUIManager guiManager;

	/// <summary>
	/// Start sets this true. The non-iPhone path clears it after its first release or timeout, and
	/// while it is false that path reads no input.
	/// </summary>
	public bool gamestart = true;

	private float swipeDist;
	// Use this for initialization
	void Start () 
	{
		textureScript = (GameObject.Find("Tutorial").GetComponent("TextureScrpt")) as TextureScrpt;
		
		instance = this;
		mbValidFlickFound = false;
		Application.targetFrameRate = 60;

		goalkeeper = ( GameObject.FindGameObjectWithTag( "goalkeeper" ).GetComponent( "Goalkeeper" ) ) as Goalkeeper;
		iosDevice = Application.platform == RuntimePlatform.IPhonePlayer;
		guiManager = (GameObject.Find("GameController").GetComponent("GUIManager")) as GUIManager;
		gamestart = true;
	}
  
  
  
	void Awake() {
      
	}
  
	void OnPause() {
	}
   
	/// <summary>
	/// Returns the ball to the world origin at rest. Setting the slow-motion timer to 0 re-arms
	/// HandleSlowMotionEffect, which stays off while the timer is -100.
	/// </summary>
	private void RepositionBall()  {
	  _flickItemGO.transform.position = Vector3.zero;
	  _flickItemGO.GetComponent<Rigidbody>().velocity = Vector3.zero;
	  _flickItemGO.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
	  mfSlowMotionPlayedTime=0;
	}

	/// <summary>
	/// Unprojects the swipe end point through this object's camera at a depth derived from the near
	/// clip plane. The screen offsets and the depth depend on the flick type.
	/// </summary>
	private void GetAngle() {

		switch (_eFlickType) 
		{
		    case eFLICK_TYPE.Loop:
		        mvWorldAngle = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(_resHelper.getRelX(mvTouchEnd.x), _resHelper.getRelX(mvTouchEnd.y + 200), (GetComponent<Camera>().nearClipPlane - 100)*1.8f));
                break;
            case eFLICK_TYPE.ShootInADirection:
                mvWorldAngle = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(mvTouchEnd.x, (mvTouchEnd.y + 100), (GetComponent<Camera>().nearClipPlane - 100) * 1.8f));
                break;
            case eFLICK_TYPE.Throw:
                if( GamePlayScreenHandler.instance != null ) {
                    GamePlayScreenHandler.instance.EnablePauseBtn( false );
                }
                // Only Throw hides the pause button and normalizes the result. The other types
                // leave mvWorldAngle unnormalized.
                mvWorldAngle = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(mvTouchEnd.x, _resHelper.getRelX( mvTouchEnd.y ), (GetComponent<Camera>().nearClipPlane - 100) ));
                mvWorldAngle.Normalize();
                
                break;
        }
    }
  
	/// <summary>
	/// Speed is swipe length in pixels divided by held time, scaled per type and negated.
	/// ShootInADirection has no case here, so it returns 0. Throw example: 400 px in 0.2 s gives
	/// 2000, halved to 1000, capped at 800 and returned as -800.
	/// </summary>
	private float GetSpeed( float swipeDist ) {
		float speed = 0;
		switch ( _eFlickType ) {
		    case eFLICK_TYPE.Loop:
		        speed = swipeDist / mfFlickTime;
		        speed /= 2000f;
				break;
			case eFLICK_TYPE.Throw:
			    speed = swipeDist / mfFlickTime;
			    speed /= 2f;
		        if(speed > 800) {
		            speed = 800;

		        }  
				break;
		}
		
		speed *= -1;
		return speed;
	}



	
	/// <summary>
	/// Called each frame in CapturingInput. The iPhone branch requires exactly one touch, yet it
	/// still reads position and button state through the mouse calls.
	/// </summary>
	private void HandleCapturingInput()  {
		if(!iosDevice)
		{
		if(gamestart)
		{
			        
	        mvTouchMove = Input.mousePosition;
        
	        // A swipe that has moved below its start point is ignored this frame, so only upward
	        // swipes can fire.
	        if(new Vector2(mvTouchMove.x - mvTouchStart.x, mvTouchMove.y - mvTouchStart.y).y < 0) {
                return; 
            }
        
	        if(Input.GetMouseButton(0)) {
        	
	            // Validity is re-checked on every held frame. Vertical travel under _iComfortZone
	            // marks the swipe invalid again.
	            if(Mathf.Abs(mvTouchMove.y - mvTouchStart.y) < _iComfortZone) {
		            mbValidFlickFound = false;
    		            
	            } else {
		            mbValidFlickFound = true;
                }
	            mfFlickTime += Time.deltaTime;
            }


	        if(mbValidFlickFound) {
				
	            // Fires on release or on timeout, whichever comes first.
	            if(Input.GetMouseButtonUp(0) || mfFlickTime > _fMaxTimeOfFlick) {
   
	                _flickItemGO = GameObject.Find("Football");
	                if(_flickItemGO == null) {
		                return;
	                }
	                float swipeDist = new Vector2(mvTouchMove.x - mvTouchStart.x, mvTouchMove.y - mvTouchStart.y).magnitude;
	                if( swipeDist < _iComfortZone) {
		                mbValidFlickFound = false;
	                } 
	                // A swipe exactly _iComfortZone long passes neither test, so no kick fires,
	                // but gamestart is still cleared below.
	                if(mbValidFlickFound && swipeDist > _iComfortZone) {
		                mvTouchEnd = mvTouchMove;
                        
		                GetAngle();
		                float speed = GetSpeed(swipeDist);
		                float baseSpeed = -1200;
		                // Remaps height as -0.28 + 0.6y. For example, y = 0.1 gives -0.22, which
		                // is below -0.176, so a swipe over 300 px sets it to -0.2 and a shorter
		                // one sets it to -0.173.
		                mvWorldAngle.y = -0.28f  + mvWorldAngle.y * 0.6f;
		                if(swipeDist > 300 && mvWorldAngle.y < -0.176 ) {
		                    mvWorldAngle.y = -0.2f;
		                }
		                if(mvWorldAngle.y < -0.176 && swipeDist < 300) {
		                    mvWorldAngle.y = -0.173F;
		                }
		                // ballIndex picks the texture and the multiplier applied to the negative
		                // GetSpeed result before adding base -1200. Case 0 with -800 gives -2800.
		                // Index 2 also sets swingIndex 1, and index 3 fixes height at -0.16.
		                // Indices outside 0 to 3 keep the raw GetSpeed value.
		                switch( ballIndex ) {
		                    
                            case 0:
				                _flickItemGO .GetComponent<Renderer>().material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
				                speed = baseSpeed + (2 * speed);
				                break;
                            case 1:
                            _flickItemGO.GetComponent<Renderer>().material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
							speed = baseSpeed + (3.5f * speed);
                             break;
                            case 2:
                            _flickItemGO.GetComponent<Renderer>().material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                            speed = baseSpeed + (2f * speed);
                            _flickItemGO.GetComponent<FlickItemHandler>().swingIndex = 1;
                            break;
                            case 3:
                            _flickItemGO.GetComponent<Renderer>().material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                            speed = baseSpeed + (1.2f * speed);
		                    mvWorldAngle.y = -0.16f;
                            if (swipeDist > 300 && mvWorldAngle.y < -0.17)
                            {
                                mvWorldAngle.y = -0.2f;
                            }
                            break;
		                }
		            
		                // x and z scale with the negative speed, while y uses a fixed factor. With
		                // y = -0.2, the vertical force is 426.
		                Vector3 finalVec = new Vector3(mvWorldAngle.x * speed, mvWorldAngle.y * -2130, mvWorldAngle.z * speed);
                        textureScript.enabled = false;
                        tutorial.GetComponent<GUITexture>().enabled = false;
                        SoundManager.instance.Ballkicking();
		                _flickItemGO.GetComponent<FlickItemHandler>().AddForce(finalVec);

		                guiManager.practiceShot++;
		                _flickItemGO.name = "Football";
		                GameObject maincamera = GameObject.FindWithTag("Camera");
		                CameraScript cameraScript = maincamera.transform.GetComponent<CameraScript>();
		                cameraScript.SwitchCamera(_flickItemGO.transform,true);
		              	// Cross(up, forward) is +x, so the ball gets a single force-mode torque
		              	// about the x axis.
		              	Vector3 rotationDir = Vector3.Cross(Vector3.up, Vector3.forward);
						_flickItemGO.GetComponent<Rigidbody>().AddTorque(rotationDir * 2000f, ForceMode.Force );
		                mfSlowMotionPlayedTime = 0;
		                meFlickStatus = eFLICK_STATUS.CapturingSwing;
		                // Swing tracking measures from the release point.
		                mvPrevTouchPos = mvTouchEnd;
		                goalkeeper.dy = swipeDist;
		                mbValidFlickFound = false;
					}
	            	gamestart = false;
		        }
	       } 
		}
		}
		else
		{
			if(Input.touchCount == 1) 
			{
				Vector3 touchMove = Input.mousePosition;
				if(new Vector2(touchMove.x - mvTouchStart.x, touchMove.y - mvTouchStart.y).y < 0) {
					meFlickStatus = eFLICK_STATUS.Ildle;
	               	mbValidFlickFound = false;
				 return; 
				}
				
				// Both conditions reduce to x < 225, so touches in the left 225 pixels drop back
				// to Ildle.
				if(touchMove.x < 10 || touchMove.x  < 225)
				{
					meFlickStatus = eFLICK_STATUS.Ildle;
	               	mbValidFlickFound = false;
				    return;
				}
	 
	            if(Input.GetMouseButton(0)) {
	            	
		              if(Mathf.Abs(touchMove.y - mvTouchStart.y) < _iComfortZone) {
			            mbValidFlickFound = false;
	    		            
		            } else {
		                mbValidFlickFound = true;
	                }
	                mfFlickTime += Time.deltaTime;
                }
                
                 // Letting go without a valid flick returns to Ildle, so a fresh press near the
                 // ball is needed.
                 if(mbValidFlickFound == false && Input.GetMouseButton(0) == false) 
					{
					meFlickStatus = eFLICK_STATUS.Ildle;
					return;
					}

	            // && binds tighter than ||, so a timeout enters this block even when the flick is
	            // invalid. The inner checks then stop the kick.
	            if(mbValidFlickFound && Input.GetMouseButtonUp(0) || mfFlickTime > _fMaxTimeOfFlick) {
	              	   
	                _flickItemGO = GameObject.Find("Football");
	                if(_flickItemGO == null) {
		                return;
	            }
	        	    float swipeDist = new Vector2(touchMove.x - mvTouchStart.x, touchMove.y - mvTouchStart.y).magnitude;
		            if( swipeDist < _iComfortZone) {
			            mbValidFlickFound = false;
    	            } 
	                if(mbValidFlickFound && swipeDist > _iComfortZone) {
		                mvTouchEnd = touchMove;
                        
		                GetAngle();
		                float speed = GetSpeed(swipeDist);
		                float baseSpeed = -1200;
		                mvWorldAngle.y = -0.28f  + mvWorldAngle.y * 0.6f;
		                // This path uses 500 px as the long-swipe threshold, -0.165 for short
		                // swipes and -2100 as the vertical factor.
		                if(swipeDist > 500 && mvWorldAngle.y < -0.176 ) {
		                    mvWorldAngle.y = -0.2f;
		                }
		                if(mvWorldAngle.y < -0.176 && swipeDist < 500) {
		                    mvWorldAngle.y = -0.165F;
		                }
		                switch( ballIndex ) {
		                    
                            case 0:
				                _flickItemGO .GetComponent<Renderer>().material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
				                speed = baseSpeed + (2 * speed);
				                break;
                            case 1:
                            _flickItemGO .GetComponent<Renderer>().material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
			                speed = baseSpeed + (3.5f * speed);
                             break;
                            case 2:
                            _flickItemGO .GetComponent<Renderer>().material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                            speed = baseSpeed + (2f * speed);
                            _flickItemGO.GetComponent<FlickItemHandler>().swingIndex = 1;
                            break;
                            case 3:
                            _flickItemGO .GetComponent<Renderer>().material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                            speed = baseSpeed + (1.2f * speed);
		                    mvWorldAngle.y = -0.16f;
                            if (swipeDist > 300 && mvWorldAngle.y < -0.17)
                            {
                                mvWorldAngle.y = -0.2f;
                            }
                            break;
		                }
		            
		                Vector3 finalVec = new Vector3(mvWorldAngle.x * speed, mvWorldAngle.y * -2100, mvWorldAngle.z * speed);
                        textureScript.enabled = false;
                        tutorial.GetComponent<GUITexture>().enabled = false;
                        SoundManager.instance.Ballkicking();
		                _flickItemGO.GetComponent<FlickItemHandler>().AddForce(finalVec);

		                guiManager.practiceShot++;
		                _flickItemGO.name = "Football";
		                // The camera is found as the child named Camera of the object tagged
		                // MainCamera, unlike the tag lookup in the other branch.
		                GameObject maincamera = GameObject.FindWithTag("MainCamera").transform.FindChild("Camera").gameObject;
		                CameraScript cameraScript = maincamera.transform.GetComponent<CameraScript>();
		                cameraScript.SwitchCamera(_flickItemGO.transform,true);
		              	Vector3 rotationDir = Vector3.Cross(Vector3.up, Vector3.forward);
						_flickItemGO.GetComponent<Rigidbody>().AddTorque(rotationDir * 2000f, ForceMode.Force );
		                mfSlowMotionPlayedTime = 0;
		                meFlickStatus = eFLICK_STATUS.CapturingSwing;
		                mvPrevTouchPos = mvTouchEnd;
		                goalkeeper.dy = swipeDist;
		                mbValidFlickFound = false;
		            }
		        }
		     }
			 
			 if(Input.touchCount > 1) 
			 {
			 	return;
			 }
			
			 		            
	       }
	 	
    } 
  
	/// <summary>
	/// While the button is held after the kick, this turns horizontal distance from the release
	/// point into lateral velocity: 35 times the offset as a fraction of screen width. Example: 200
	/// px on an 800 px-wide screen gives 8.75.
	/// </summary>
	private void HandleCapturingSwing() {
	    if(_flickItemGO == null) {
		    return;
	    }

	    if(!Input.GetMouseButton(0)) {
		    return;
	    }
	    Vector3 curTouchPos = Input.mousePosition;
	    float prevMag = Mathf.Abs(mvPrevTouchPos.x - mvTouchEnd.x);
	    float curMag = (Mathf.Abs(curTouchPos.x - mvTouchEnd.x));
	    if(prevMag < curMag) {
		    mvPrevTouchPos = curTouchPos;
	    }

	    float lateralVelocity = (35 * ((mvPrevTouchPos.x - mvTouchEnd.x)/ Screen.width));
	    Vector3 lateralVec = new Vector3(lateralVelocity, 0, 0);
	    _flickItemGO.GetComponent<FlickItemHandler>().SetLateralVelocity(lateralVec);
	    // The next frame compares against this position, so each result uses whichever of the last
	    // two positions lies farther from the release point in x.
	    mvPrevTouchPos = curTouchPos;
    }
  
    public void setStatus(eFLICK_STATUS status){
        
         meFlickStatus = status;
          
    }
  
	/// <summary>
	/// All input is skipped while time is paused or before a ball is assigned.
	/// </summary>
	void Update () {
	    if (_flickItemGO == null || Time.timeScale == 0) {
	        return;
	    }
	 
	    // Any press first takes the last move sample as the start point. A press near the ball in
	    // Ildle then overwrites it with the exact position.
	    if (Input.GetMouseButtonDown(0)) 
		{
			mvTouchStart = mvTouchMove;
	    }
 
	    switch (meFlickStatus) 
	    {
		    case eFLICK_STATUS.Ildle:

			      Vector3 curinput = Input.mousePosition;
	              Vector3 ballPos = Camera.main.WorldToScreenPoint(_flickItemGO.transform.position);
	              float x1 =  Input.mousePosition.x ;
	              float y1 =  Input.mousePosition.y;


	             if (Input.GetMouseButtonDown(0))  
	             {
	                // Hit test: x must lie within detectionRange of the ball's screen point, and y
	                // only needs to be below the ball's y plus range. Presses anywhere beneath the
	                // ball count.
	                if((x1 < ballPos.x + detectionRange) && (x1 > ballPos.x - detectionRange) &&  (y1 < ballPos.y + detectionRange)) {
	             
			                mvTouchStart = curinput;
			                mvTouchMove = curinput;
			                mfFlickTime = 0;
			                meFlickStatus = eFLICK_STATUS.CapturingInput;

	                }
	            }
	     	    break;
	      
		    case eFLICK_STATUS.CapturingInput:
			   
			    HandleCapturingInput();
			    break;
		      
		    case eFLICK_STATUS.CapturingSwing:
		        // The timer continues from the swipe duration, and swing input is read only once
		        // it passes 0.1 s.
		        mfFlickTime += Time.deltaTime;
		        if(mfFlickTime > 0.1f) {
                    HandleCapturingSwing();
                }
			    break;
		      
		    // Nothing in Update leaves WaitingForFlickItem, so another caller must change
		    // meFlickStatus, for example through setStatus.
		    case eFLICK_STATUS.Flicked:
				meFlickStatus = eFLICK_STATUS.WaitingForFlickItem;
			    break;
		      
		    case eFLICK_STATUS.WaitingForFlickItem:
			    break;
	    }
	    
    }
  
	/// <summary>
	/// Within _distForSlowMotion of the target, time runs at 0.4 with a 0.005 s physics step. Play
	/// time counts scaled deltaTime, so 2 s lasts 5 real seconds. Afterwards the defaults return
	/// and the timer becomes -100, blocking re-entry.
	/// </summary>
	private void HandleSlowMotionEffect()  {
	  
	    if(mfSlowMotionPlayedTime > -1 && mbPlayingSlowMotion == false && _bEnableSlowMotion == true && _flickItemGO != null) {
		
		    Vector3 flickItemPos = _flickItemGO.transform.position;
		    float tmpDist = (new Vector3(flickItemPos.x - _targetAreaForSlowMotion.x, flickItemPos.y - _targetAreaForSlowMotion.y, flickItemPos.z - _targetAreaForSlowMotion.z).magnitude);
		    if(tmpDist < _distForSlowMotion) {
	    	    Time.timeScale = 0.4f ;
		        Time.fixedDeltaTime = 0.005f;
			    mbPlayingSlowMotion = true;
			    mfSlowMotionPlayedTime = 0;
		    }
		    
	    } 
	    
	    if(mbPlayingSlowMotion) {
		    mfSlowMotionPlayedTime += Time.deltaTime;
		    if(mfSlowMotionPlayedTime > _fSlowMotionPlayTime) {
			    Time.timeScale = 1;
			    Time.fixedDeltaTime = 1f / 60f;
			    mfSlowMotionPlayedTime = -100;
			    mbPlayingSlowMotion = false;
		    }
	    }
	    
    }
}
