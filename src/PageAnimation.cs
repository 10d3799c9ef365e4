/*
 * Slides this object in from StartPosition to the position it was placed at in the scene, and
 * slides it back out when outgoing is set. This class only ever sets outgoing to false.
 */
using UnityEngine;

public class PageAnimation : MonoBehaviour {
	public Vector3 StartPosition;
	public Vector3 finalPosition;
	public float speedofAnimation;
	public bool incoming =false;
	public bool outgoing =false;
	/// <summary>
	/// Start overwrites this, so the most recently started instance wins.
	/// </summary>
	public static PageAnimation instance;
	public bool isStats;
	// Use this for initialization
	void Start () {
		instance=this;
		finalPosition=transform.position;
		transform.position=StartPosition;
		incoming =true ;
	}
	
	// Update is called once per frame
	void Update () {

		if(incoming){
			// The step is speedofAnimation world units per frame, not per second. MoveTowards
			// lands exactly on the target, so the exact Equals check below does end the slide.
			transform.position=Vector3.MoveTowards(transform.position , finalPosition,speedofAnimation);
			if(transform.position.Equals(finalPosition)){

					incoming=false;

			}
		}
		if(outgoing)
		{
			transform.position=Vector3.MoveTowards(transform.position , StartPosition,speedofAnimation);
			if(transform.position.Equals(StartPosition)){
				outgoing=false;
			}
		}
	}
}
