using UnityEngine;

public class ResolutionHelper : MonoBehaviour {
	public float _refResX = 1024;
	public float _refResY = 768;
	// Use this for initialization
	void Start () {
	
	}
	
	public float  getRelX(float x)
	{
		return  x*Screen.width  / _refResX;
	}
	
	public float  getRelY(float y)
	{
		return  y*Screen.height / _refResY;
	}
	
	public void getRelVector(ref Vector3 pos)
	{
		// no need to update as relX and relY is working
	}
	
	public void getRelVector(ref Vector2 pos)
	{
		pos.x *= Screen.width  /_refResX;
		pos.y *= Screen.height / _refResY;
	}
	
}
