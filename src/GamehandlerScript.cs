using UnityEngine;

public class GamehandlerScript : MonoBehaviour {

	public static GamehandlerScript instance ;
	public PlayModes _playModes;

	// Use this for initialization
	void Start () {
		instance = this ;

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
