using UnityEngine;
public class PopUps : MonoBehaviour {
	
	public GUITexture popUps;
	public Texture2D[] image;
	
	
	// Use this for initialization
	void Start () {
		popUps.texture = image[Random.Range(0,4)];
	}
}
