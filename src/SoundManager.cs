/*
 * Plays one-shot sound effects and music at the gameplay camera's position. Every sound is gated
 * on its clip being assigned and on GuiEventManager.instance.isvolume being true.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	/// <summary>
	/// Awake overwrites this, so the last SoundManager to wake becomes the shared instance.
	/// </summary>
	public static SoundManager instance=null;
	
	public AudioClip mainBackgroundmusic;
	public AudioClip loadingTune;
	public AudioClip gameOverTune;
	public AudioClip ballkickingTune;
	public AudioClip crowdambienceBGtune;
	public AudioClip crowdgoalCheers;
	public AudioClip crowdmissedCheers;
	public AudioClip goalPostBallDeflection;
	public AudioClip popUpsTune;
	public AudioClip buttonClick;
	public AudioClip achievmntTune;
	public AudioClip ballhitOpponent;
	public AudioClip crowdAmbienceInsideTV;
	/// <summary>
	/// This child camera, rather than Camera.main, provides the listening point for every clip.
	/// </summary>
	private Camera cameraGameplay;
	// Use this for initialization
	void Awake () {
		instance=this;
		// The leading slash makes this an absolute path: a root object named Main Camera with a
		// child named Camera. If that object is missing, the chained GetComponent call fails here.
		cameraGameplay=GameObject.Find("/Main Camera/Camera").GetComponent("Camera") as Camera;
	}
	public void Mainbackgroundmusic(){
		// GuiEventManager.instance must already exist when any of these methods runs, because
		// every method reads isvolume.
		if (mainBackgroundmusic != null && GuiEventManager.instance.isvolume){
			
			// PlayClipAtPoint makes a temporary AudioSource that disposes of itself when the clip
			// ends. Music and ambience played this way therefore cannot be looped or stopped from
			// this class.
			AudioSource.PlayClipAtPoint(mainBackgroundmusic, cameraGameplay.transform.position);
		}	
	}
	public void LoadingTune(){
		if (loadingTune != null && GuiEventManager.instance.isvolume){
			
			AudioSource.PlayClipAtPoint(loadingTune, cameraGameplay.transform.position);
		}	
	}
	public void GameOvertune(){
		if (gameOverTune != null && GuiEventManager.instance.isvolume){
			AudioSource.PlayClipAtPoint(gameOverTune, cameraGameplay.transform.position);
		}		
	}
	public void Ballkicking(){
		if (ballkickingTune != null && GuiEventManager.instance.isvolume){
			AudioSource.PlayClipAtPoint(ballkickingTune, cameraGameplay.transform.position);
		}		
	}
	public void Crowdambiencebackground(){
		if (crowdambienceBGtune != null && GuiEventManager.instance.isvolume){
			AudioSource.PlayClipAtPoint(crowdambienceBGtune, cameraGameplay.transform.position);
		}		
	}
	public void Crowdgoalcheers(){
		if (crowdgoalCheers != null && GuiEventManager.instance.isvolume){
			
			AudioSource.PlayClipAtPoint(crowdgoalCheers, cameraGameplay.transform.position);
		}		
	}
	public void CrowdmissedCheer(){
		if (crowdmissedCheers != null && GuiEventManager.instance.isvolume){
			
			AudioSource.PlayClipAtPoint(crowdmissedCheers, cameraGameplay.transform.position);
		}		
	}
	public void Goalpostballdeflection(){
		if (goalPostBallDeflection != null && GuiEventManager.instance.isvolume){
			AudioSource.PlayClipAtPoint(goalPostBallDeflection, cameraGameplay.transform.position);
		}		
	}
	public void Popupsound(){
		if (popUpsTune != null && GuiEventManager.instance.isvolume){
			AudioSource.PlayClipAtPoint(popUpsTune, cameraGameplay.transform.position);
		}		
	}
	public void achievmntSound(){
		if (achievmntTune != null && GuiEventManager.instance.isvolume){
			
			AudioSource.PlayClipAtPoint(achievmntTune, cameraGameplay.transform.position);
		}		
	}
	public void Buttonclick(){

		if (buttonClick != null && GuiEventManager.instance.isvolume){
			AudioSource.PlayClipAtPoint(buttonClick, cameraGameplay.transform.position);
		}		
	}
		public void BallhittheOpponent(){
		if (ballhitOpponent != null && GuiEventManager.instance.isvolume){
			
			AudioSource.PlayClipAtPoint(ballhitOpponent, cameraGameplay.transform.position);
		}		
	}
	/// <summary>
	/// This follows the same pattern as the other methods: the call is skipped silently when the
	/// clip is unassigned or the volume flag is off.
	/// </summary>
	public void CrowdambienceinsideTV(){
		if (crowdAmbienceInsideTV != null && GuiEventManager.instance.isvolume){
			AudioSource.PlayClipAtPoint(crowdAmbienceInsideTV, cameraGameplay.transform.position);
		}		
	}
}
