/*
 * Moves the spawned object back and forth along x at one unit per second, between about -3.3 and
 * 3.3.
 */
using UnityEngine;

public class ZoomingObject : MonoBehaviour {
	public GameObject objectprefab;
	public GameObject generatedObject;
	public static ZoomingObject instance;
	
	// Use this for initialization
	Vector3 transformPos ;
	 bool godirection=true;
	void Start () {
		instance=this;
	}
	
	// Update is called once per frame
	void Update () {
		// generatedObject must be assigned before the first Update, for example by calling
		// Objectgeneration.
		if(godirection){
		transformPos=generatedObject.transform.position;
		transformPos.x=generatedObject.transform.position.x+Time.deltaTime*1 ;
		generatedObject.transform.position=transformPos;
		}
		else{
			transformPos=generatedObject.transform.position;
			transformPos.x=generatedObject.transform.position.x-Time.deltaTime*1 ;
			generatedObject.transform.position=transformPos;
		}
		
		// The bounds are checked after the step, so the object can pass 3.3 by up to one frame's
		// movement before it turns back.
		if(transformPos.x >3.3){
			godirection=false;
		}
		if(transformPos.x < -3.3){
			godirection=true;
		}
	}
	public void Objectgeneration(){
		// The int overload gives a whole-number x from -3 to 2, the float overload gives y from
		// -0.5 to 0.8, and the spawn copies this object's rotation.
		generatedObject=Instantiate(objectprefab,new Vector3(Random.Range(-3,3),Random.Range(-0.5f,0.8f),0.3f),transform.rotation) as GameObject;
		
		
	}
}
