/*
 * Drives a second camera that, once SwitchCamera(ball, true) hands it control from the parent
 * camera, flies toward the kicked ball each frame while rising, tilting and zooming in. When
 * either goal edge leaves the central screen band, it turns back toward the target. Once the
 * target has risen an eighth of the screen above its recorded position, it calls
 * SwitchCamera(null, false), which ends the shot. The startflag, fwd and centerOnScreen fields
 * carry this phase state between frames. Start looks up scene objects by tag and name, so those
 * objects must exist when the scene starts.
 */
using UnityEngine;
using System.Collections;

public class CameraScript : GUIItemsManager {

	public Transform target;
	public Transform ball;
	public camera camerascript; 
	public GameObject Net;
	public bool startflag;
	public int netLength;
	LevelManager levelManager;
	public bool fwd;
	GameManager gm;
	Vector3 leftPoint;
	Vector3 rightPoint;
	Vector3 leftBoundryOnScreen;
	Vector3 rightBoundryOnScreen;
	Vector3 centerOnScreen;
	public Goalkeeper goalkeeper;
	public static CameraScript instance;
	GUIManager guiManager;
	public GameObject RevivePref;

	void Start () 
	{
		instance=this;
		camerascript = GameObject.FindGameObjectWithTag("MainCamera").GetComponent("camera") as camera;
		// The central band spans 25% to 75% of the screen width, for example 320 to 960 px on a
		// 1280 px screen.
		leftBoundryOnScreen.x = (2.5f*Screen.width)/10f;
		rightBoundryOnScreen.x = (7.5f*Screen.width)/10f;
		gm = GameObject.Find("GameController").GetComponent("GameManager") as GameManager;
		goalkeeper = GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("Goalkeeper") as Goalkeeper;
		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;	
		levelManager = GameObject.Find("GameController").GetComponent("LevelManager") as LevelManager;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(startflag){
			if(!ball)
			{
				return;
			}
			// This is taken before the frame's movement; it seeds centerOnScreen when the fly-in
			// ends and drives the exit test in the return phase.
			Vector3 screenPos = GetComponent<Camera>().WorldToScreenPoint(target.position);
			if(fwd)
			{
				// Fly-in phase: the camera moves toward the ball at up to 5 units per second, yaws
				// toward it on the horizontal plane, rises, tilts, and narrows the field of view
				// by 4 degrees per second.
				transform.position = Vector3.MoveTowards(transform.position, ball.position,5 * Time.deltaTime);
				Quaternion newRotation = Quaternion.LookRotation(new Vector3(ball.position.x, transform.position.y,
				                                                             ball.transform.position.z) - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, newRotation, 0.2f * Time.deltaTime);
				transform.Translate(1f*Time.deltaTime*Vector3.up, Space.World);
				transform.Rotate(2f*Time.deltaTime*Vector3.right);
				GetComponent<Camera>().fieldOfView -= (4 * Time.deltaTime);
				// The goal edges are projected with the current pose, and the fly-in stops as soon
				// as either edge falls outside the band.
				if(GetComponent<Camera>().WorldToScreenPoint(rightPoint).x > rightBoundryOnScreen.x  ||
				   GetComponent<Camera>().WorldToScreenPoint(leftPoint).x < leftBoundryOnScreen.x  )
				{
					fwd = false;
					centerOnScreen	 = screenPos;
				}
				// Tap to skip: the reset runs through a coroutine, and the goal and tap popups are
				// destroyed.
				if(GUIManager.instance.Taptoskip && Input.GetMouseButtonDown(0)){
					StartCoroutine(GameReset());
					Destroy(GUIManager.instance.goalClone);
					Destroy(GUIManager.instance.tapclone);
					GUIManager.instance.Taptoskip = false;
				}
			}
			else
			{
				// Return phase: the camera turns back toward the target at the camera's own height
				// and keeps tilting.
				Quaternion reverseRotations = Quaternion.LookRotation(new Vector3(target.position.x, transform.position.y,
				                                                                  target.transform.position.z) - transform.position);
				Quaternion revRot = Quaternion.Slerp(transform.rotation, reverseRotations, 2.0f * Time.deltaTime);
				// Only the y component of the slerped quaternion is used; x, z and w are kept from
				// the current rotation.
				transform.rotation = new Quaternion(transform.rotation.x, revRot.y, transform.rotation.z, transform.rotation.w);
				transform.Rotate(5f*Time.deltaTime*Vector3.right);
				// The threshold uses integer division, for example 1080/8 = 135 px above
				// centerOnScreen.y.
				if(screenPos.y > (centerOnScreen.y+(1*Screen.height)/8))
				{
					startflag = false;
					SwitchCamera(null,false);
				}				
			}
		}//end of startflag
	
	}
	/// <summary>
	/// With followBall true, it records the goal edges and starting screen position, swaps from the
	/// parent camera to this one, and starts the fly-in. With followBall false, it stops Update and
	/// picks the outcome: delayed game over, immediate game over, or a new ball.
	/// </summary>
	public void SwitchCamera(Transform football,bool followBall)
	{
		if(followBall)
		{
			ball = football;
			// The edges lie half the net length either side of the target along world x; for
			// example, netLength 7 puts them 3.5 units away.
			leftPoint = target.position + (netLength/2f)*Vector3.left;
			rightPoint = target.position + (netLength/2f)*Vector3.right;
			centerOnScreen = GetComponent<Camera>().WorldToScreenPoint(target.position);
			// The parent object must carry a Camera, which is disabled while this one renders.
			transform.parent.GetComponent<Camera>().enabled = false;
			GetComponent<Camera>().enabled = true;
			fwd=true;
			startflag = true;
			enabled = true;
		}
		else
		{
			enabled = false;
			// These branches are checked in order, so once the score condition holds, a zero life
			// count no longer matters.
			if(GUIManager.instance.missed >=0 && GUIManager.instance.score >= 50)
			{
				StartCoroutine(gameDelay());
			}
			else if (GUIManager.instance.life == 0)
			{
				GUIManager.instance.Gameover();
			}
			else
			{
				GenerateNewBall(ball.gameObject, Net);
				transform.parent.GetComponent<Camera>().enabled = true;
				GetComponent<Camera>().enabled = false;
				// Matching the parent's pose and field of view undoes the fly-in, so the next shot
				// starts from the parent's view.
				transform.localPosition = Vector3.zero;
				transform.localRotation = Quaternion.identity;
				GetComponent<Camera>().fieldOfView =
					transform.parent.GetComponent<Camera>().fieldOfView;	
				startflag = false;
			}
		}
	
	}
	/// <summary>
	/// Re-enables pause, destroys the old ball and net, returns the rig and goalkeeper to the
	/// initial pose stored on the camera component, and asks GameManager for a new football.
	/// </summary>
	void GenerateNewBall(GameObject currentBall, GameObject Net)
	{
		if(GamePlayScreenHandler.instance != null)
		{
			GamePlayScreenHandler.instance.EnablePauseBtn(true);
		}
		Destroy(currentBall);
		Destroy(gm.generatedNet);
		transform.parent.transform.position = camerascript.cameraInitialPosition;
		transform.parent.transform.eulerAngles = camerascript.cameraInitialRotation; 
		goalkeeper.goalKeeperPos.transform.eulerAngles = camerascript.cameraInitialRotation; 
		GameManager _gm = GameObject.Find("GameController").GetComponent("GameManager") as GameManager;
		_gm.GenerateFootball();
	}
	/// <summary>
	/// Performs the same camera restore as SwitchCamera's last branch, without spawning a ball.
	/// </summary>
	public void CameraReset()
	{
		transform.parent.GetComponent<Camera>().enabled = true;
		GetComponent<Camera>().enabled = false;
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		GetComponent<Camera>().fieldOfView =
			transform.parent.GetComponent<Camera>().fieldOfView;	
	}
	IEnumerator Delay()
    {
        yield return new WaitForSeconds(2f);
		GUIManager.instance.Gameover();
    }
	/// <summary>
	/// Waits for the end of the frame before handing back, so the switch happens after the current
	/// Update.
	/// </summary>
	public IEnumerator GameReset()
	{
		yield return new WaitForEndOfFrame(); 
		startflag = false;
		SwitchCamera(null,false);
	}
	IEnumerator gameDelay()
	{
		yield return new WaitForSeconds(1);
		GUIManager.instance.Gameover();
	}
}
