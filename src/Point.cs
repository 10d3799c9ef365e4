/*
 * Start stores half the screen height plus 50 and the object's starting position; nothing else
 * runs.
 */
using UnityEngine;

public class Point : MonoBehaviour {
	

	public float Point1;
	private float GetHitEffect;
	private float targY ;
	public Vector3 PointPosition;
	public GUIStyle mGUIStyle;
	void Start () {
		targY = Screen.height / 2 + 50;
		PointPosition=transform.position;
	}


} 
