using UnityEngine;
using System.Collections;

public class LoadingScreenManager : GUIItemsManager 
{
	public GUITexture _TaptoPlay;
	public GUIText _LoadingText;
	public bool isLodingCompleted;
	private Vector3 TragetTransform;
	public GameObject loadingtunePref;
	public GameObject loadingtuneclone;
	public Camera camera1;
	
	// Initialization of the instance.
	void Start () 
	{
		camera1 = GameObject.Find("Main Camera").GetComponent("Camera") as Camera;
		
		TragetTransform.x = 1.0f;
		// Initialization
		Init ();
		
		//disable tap to play text
		_TaptoPlay.gameObject.SetActive(false);

		StartCoroutine (ActivateTapToplay ());
		
		SoundManager.instance.LoadingTune ();
			
		//Destroy the event tune
		Destroy(GuiEventManager.instance.bgMusicClone);

		loadingtuneclone=Instantiate(loadingtunePref,camera1.transform.position,Quaternion.identity)as GameObject;
	
		GameManager.instance.StartGame ();

		_screenManager.LoadScreen("GamePlay");
		
		Destroy(loadingtuneclone);
		
	}//Start ()
	
	void  Update (){

	
		if (Input.GetMouseButtonDown(0)){
			Destroy(loadingtuneclone);
		}

	}//Update ()
	
	// Whenever any exit Animation Completes or Finished
	public override void OnExitAnimationCompleted ()
	{
		
	}//OnExitAnimationCompleted ()
	
	// Back Button
	public override void OnBackButton ()
	{
		// Loading the level with index 1
		Application.LoadLevel (1);
		 
	}//OnBackButton ()
	
	// Event
	public override void OnSelectedEvent (GUIItem item)
	{
		// Checking for the _tapToPlayBtn object 
		if (item.name == "1_TapToPlay") 
		{
			Destroy(loadingtuneclone);
			
		}// if (item.name == "1_TapToPlay")
		
		
	}// OnSelectedEvent (GUIItem item)
	
	//Coroutine to show tap to play
	public IEnumerator ActivateTapToplay ()
	{
		
		
		yield return new WaitForSeconds (1.0f);
		
		//disable loading text
		_LoadingText.gameObject.SetActive(false);
		//Enable tapto play
		_TaptoPlay.gameObject.SetActive(true);
		
	}//IEnumerator ActivateTapToplay ()
	
}// LoadingScreenManager{} 
