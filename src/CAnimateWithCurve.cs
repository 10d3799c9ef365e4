/*
 * Each frame samples _Curve at Time.time, the seconds since startup, and passes the value to
 * OnCurveEvaluation for subclasses to override.
 */
using UnityEngine;

public class CAnimateWithCurve : MonoBehaviour {

	public AnimationCurve _Curve;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Evalute the animation curve
		// Invoke curve event
		OnCurveEvaluation( _Curve.Evaluate(Time.time) );
	}
	
	public virtual void OnCurveEvaluation(float pEvaluatedValue)
	{
		
	}
}
