/*
 * Slides this object between StartPosition and the position it had at startup. Setting incoming
 * moves it toward finalPosition and outgoing moves it back, each by speedofAnimation units per
 * frame with no frame-time scaling. Each flag clears itself on arrival.
 */
using UnityEngine;

public class editpageAnimation : MonoBehaviour {

	public Vector3 StartPosition;
	public Vector3 finalPosition;
	public float speedofAnimation;

	public bool incoming=false;
	public bool outgoing=false;

	public static editpageAnimation instance;
	public bool isStats;
	// Use this for initialization
	void Start () {
		instance = this;

		finalPosition = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (incoming) {
			
			this.transform.position = Vector3.MoveTowards(this.transform.position, finalPosition, speedofAnimation);
			// An exact comparison is enough because MoveTowards returns the target itself once it
			// is within one step.
			if (this.transform.position.Equals(finalPosition)){
				incoming =false;
				
				
			}
		}

		if (outgoing) {
			this.transform.position =  Vector3.MoveTowards(this.transform.position, StartPosition, speedofAnimation);
			if (this.transform.position.Equals(StartPosition)){
				outgoing =false;
				
				
			}
		}
	}







}
