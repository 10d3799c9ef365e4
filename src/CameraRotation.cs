/*
 * Turns the menu camera slowly about the world y axis while this component is enabled, so the
 * background behind the menus moves.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour {

	public static CameraRotation instance;

	// Degrees per second.
	public float speed = 5f;

	void Awake () {
		instance = this;
	}

	void Update () {
		transform.Rotate(0, speed * Time.deltaTime, 0, Space.World);
	}
}
