/*
 * Start forces the GUITexture fully opaque and scales two offsets from a 1024×768 reference. It
 * then places an arc centre above the ball's on-screen position.
 */
using UnityEngine;

public class TextureScrpt : MonoBehaviour {

	public Texture2D mytexture;
	public GUITexture tex;
	public static TextureScrpt instance=null;
	float deltaX;
	float deltaY;
	private Transform target;
	private Rect rect;
	private Vector3 initialPos ;
	Vector3 center;
	float startTime ;
	Vector2 center1;
	int radius1 = 0;
	int radius2 = 0;
	Vector2 center2;
	bool isArc2Activated = false;
		private float angle = 270f;
		void Awake() {
		instance=this;
		}
	// Use this for initialization
	void Start () {

		initialPos = transform.position;
		Color alp = tex.color;
		alp.a = 1;
		tex.color = alp;
	
		// For example, on a 2048-wide screen deltaX becomes 420.
		deltaX= 210*Screen.width/1024f;
		deltaY= 110*Screen.height/768f;
		// EventManager.instance.footBall must exist by Start.
		Vector3 ballScreenPosition = Camera.main.WorldToScreenPoint(EventManager.instance.footBall.transform.position);	
		angle = 270;
		radius1 = 150;
		center1.x = ballScreenPosition.x;
		// Screen y counts up from the bottom, so it is flipped to top-origin GUI space. The centre
		// is then raised by the 150 radius, scaled by height from 768.
		center1.y = Screen.height-ballScreenPosition.y-radius1*Screen.height/768f;
	}
	
	void  Update1 ()
	{
	}
}
