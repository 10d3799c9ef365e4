/*
 * Awake records the camera's position and Euler angles as placed in the scene; the other fields
 * are only stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class camera : MonoBehaviour
{
	public Vector3 cameraInitialPosition;
	public GameObject football;
	public float cameraspeed;
	public float cameraview;
	public Vector3 cameraInitialRotation;
	public float cameraRotation;
	
	
	void Awake ()
	{
		cameraInitialPosition = transform.position;
		cameraInitialRotation = transform.eulerAngles;
	}
	
	void Update ()
	{
	}
}
