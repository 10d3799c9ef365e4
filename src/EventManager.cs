/*
 * Holds scene-wide references, such as the football and the goalkeeper, for other scripts to read
 * through the static instance. Awake sets that instance and finds the Goalkeeper on the object
 * tagged goalkeeper, so scripts reading them in Start or later find both ready.
 */
using UnityEngine;

public class EventManager : MonoBehaviour {
	
	
	public GameObject footBall;
	public bool practicemode = true;
	public bool timer = false;

	private float balldir;
	public camera camerascript;
 
	public Transform goalPost;
	public float angleAlpha;
	public Vector3 rotateddir;

	public Transform goalpostmidPont;
	
	public Goalkeeper goalkeeper;
	
	private Vector3 inclineDir;
	private float rangeValue;
	private float throwdirRotation;
	private Vector3 throwDir;

	public Vector3 horizontalDir;

	public static EventManager instance;
	// Use this for initialization
	void Awake () {
	
		instance = this;
		
		// The component is fetched by its string name and cast with as, so a missing component
		// leaves goalkeeper null.
		goalkeeper = ( GameObject.FindGameObjectWithTag( "goalkeeper" ).GetComponent( "Goalkeeper" ) ) as Goalkeeper;
		
		
		
	}

	public void ThrowBall( float mag, Vector3 dir, float turnValue, float dx, float dy, float angleconstraint, RaycastHit hit, Vector3 appieddir ) {
		
	}
  
  
} 
