/*
 * Animates a defender against the football held by the shared EventManager. Each frame, if the
 * ball exists, lies within 5 units and has a greater z than the defender, it plays a left or right
 * turning clip depending on which side of the defender in x the ball is on. It then pins the
 * defender's height.
 */
using UnityEngine;
public class DefenderScript : MonoBehaviour {

	public static DefenderScript instance;
	// Use this for initialization
	void Start () {

		instance = this;
		this.GetComponent<Animation>().Play( "idle" );
	}
	
	// Update is called once per frame
	void Update () {
		 
		if( !EventManager.instance.footBall ) {
			return;
		}
			
		// When the ball and the defender share the same x, neither branch plays a clip.
		if( transform.position.x < EventManager.instance.footBall.transform.position.x ) {
		  
			if( (transform.position - EventManager.instance.footBall.transform.position).magnitude < 5 ) {
				if( EventManager.instance.footBall.transform.position.z > transform.position.z ) {
					this.GetComponent<Animation>().Play( "turning left" );
				} 
			}
		}

		if( transform.position.x > EventManager.instance.footBall.transform.position.x ) {
		
			if( (transform.position - EventManager.instance.footBall.transform.position).magnitude < 5 ) {
				if( EventManager.instance.footBall.transform.position.z > transform.position.z ) {
					this.GetComponent<Animation>().Play( "turning right" );
				}

			}
		}

		// Height is overwritten with -1.03 every frame, after the turn check.
		Vector3 tmp = transform.position;
        tmp.y = -1.03f;
        transform.position = tmp;
	}
}
