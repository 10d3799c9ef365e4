/*
 * Applies the kick to the ball's Rigidbody and then curves its flight. AddForce scales the force
 * by the ball's distance from the world origin, applies it only before the first kick and marks
 * the ball flicked. From then on, FixedUpdate blends the lateral velocity passed to
 * SetLateralVelocity into x velocity on each physics step until the first collision.
 */
using UnityEngine;

public class FlickItemHandler : MonoBehaviour 
{
  
	public float _fMaxLateralVelocity = 30;
	public Vector3 _posForFlick;
	public ResolutionHelper _resHelper;
	public int swingIndex;

	private eFLICK_ITEM_STATE meFlickItemState;
	private Vector3 mvLateralVelToSet = Vector3.zero;
	private Vector3 mvLateralVelocity = Vector3.zero;
	private bool mbUpdateLineatVelocity = true;
	private float mfTimeForPos = 1;
	// Use this for initialization
	void Start () 
	{
		meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
		transform.RotateAround(new Vector3(1,0,0),-50); //x =-50
        GameObject football = GameObject.Find("Football");
        if( football != null) {
            _posForFlick = football.transform.position;
        }  
	}
	
	void Awake() {

	}

	public void AddForce(Vector3 force) 
	{	
		// The scale grows with distance from the origin: 0.5 at 0 units and 0.8 at 35 units.
		float tmpScale = (0.5f + (transform.position.magnitude * 0.3f)/35);
	    force *= tmpScale;
 
	    switch (meFlickItemState) 
	    {
		    case eFLICK_ITEM_STATE.comingToFlickPos:
				GetComponent<Rigidbody>().AddForce(force);
		      	break;
		
		    case eFLICK_ITEM_STATE.readyForFlick:
				GetComponent<Rigidbody>().AddForce(force);
			break;
			
		    case eFLICK_ITEM_STATE.flicked:
				break;
		  
	    }
	  
	    // The ball is marked flicked unconditionally, so later calls add no force.
	    meFlickItemState = eFLICK_ITEM_STATE.flicked;
    }
  
	/// <summary>
	/// Box colliders rotate about y, while spheres and any other collider rotate about z.
	/// </summary>
	private Vector3 GetAxisOfRotation() {
	    if(GetComponent<Collider>().GetType() == typeof(BoxCollider)) {
		    return new Vector3(0,1,0);
	    }
	    else if(GetComponent<Collider>().GetType() == typeof(SphereCollider)) {
		    return new Vector3(0,0,1);
	    }
	    return new Vector3(0,0,1);
    }
  
    public Vector3 getLateralVelocity() {
	    return mvLateralVelocity;
    }
  
    public void SetLateralVelocity(Vector3 lateralVelocity) {
	    mvLateralVelToSet = lateralVelocity;
    }
  
    public void UpdateLateralVelWithTouch(Vector2 touchPos) {
    }

	void OnCollisionEnter(Collision collision) {
	    if (meFlickItemState == eFLICK_ITEM_STATE.flicked) {
		    mbUpdateLineatVelocity = false;
	    }
    }


	void FixedUpdate() 
	{
	    if(  meFlickItemState == eFLICK_ITEM_STATE.flicked && mbUpdateLineatVelocity ) {
		    Vector3 curVel = GetComponent<Rigidbody>().velocity;

		    if(mvLateralVelToSet.magnitude > 1) {
			    // Moves halfway each step toward the target divided by swingIndex. Targets of
			    // magnitude 1 or less keep the previous value.
			    mvLateralVelocity = Vector3.Lerp( mvLateralVelocity , mvLateralVelToSet/swingIndex , 0.5f);
		    }

		    // Acts as acceleration, for example 8.75 over a 0.02 s step adds 0.175 to x velocity.
		    curVel.x += mvLateralVelocity.x * Time.fixedDeltaTime;
		    GetComponent<Rigidbody>().velocity = curVel;
	    }	 
    }
  
	void Update () 
	{
	    switch( meFlickItemState ) 
	    {
		    case eFLICK_ITEM_STATE.comingToFlickPos:
				
			    // The y term is always zero, so the distance is measured in the xz plane.
			    float dist = (new Vector3(transform.position.x  - _posForFlick.x , transform.position.y - transform.position.y, transform.position.z - _posForFlick.z ).magnitude);
			    mfTimeForPos -= Time.deltaTime;
				if(mfTimeForPos<0) {
					transform.position = _posForFlick;
					meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
				}

			    if( dist < 0.1f ) {
			        meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
			    }
			    break;
			
		    case eFLICK_ITEM_STATE.readyForFlick:
		      break;
			
		    case eFLICK_ITEM_STATE.flicked:
		      break;
	    }
    }
}
