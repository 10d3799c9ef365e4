/*
 * targY starts at half the screen height plus 50 and drops 200 each second; it is printed every
 * frame.
 */
using UnityEngine;

public class bonusScript : MonoBehaviour {
	
	
	public float Point1;
	private float GetHitEffect;
	private float targY ;
	public Vector3 PointPosition;
	void Start () {
		targY = Screen.height / 2 + 50;
		PointPosition=transform.position;
	}
	void Update () {
		targY -= Time.deltaTime*200;					
		print(Screen.height+" "+Screen.width);
		print(targY);
	}
} 
