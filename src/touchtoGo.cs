using UnityEngine;

public class touchtoGo : MonoBehaviour {
	
	private Vector3 updatedMousePos;
	bool mIsiosdevice = false;

	// Use this for initialization
	void Start () {
		// check for iOS device, so that we can use proper Input apis
		mIsiosdevice = Application.platform == RuntimePlatform.IPhonePlayer ? true : false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (mIsiosdevice)
		{
			if(Input.touchCount >0)
			{
				Touch touchObj = Input.GetTouch(0);
				updatedMousePos = new Vector3(touchObj.position.x-ResizingViewport.instance.tempRect.x*Screen.width, touchObj.position.y,0);
				
				if(GetComponent<GUITexture>().HitTest(updatedMousePos, Camera.main))
				{
					Destroy(transform.root.gameObject);
				}
			}
		}
		else
		{
			if(Input.GetMouseButtonDown(0))
			{
				updatedMousePos=new Vector3(Input.mousePosition.x-ResizingViewport.instance.tempRect.x*Screen.width, Input.mousePosition.y,0);
				
				if(GetComponent<GUITexture>().HitTest(updatedMousePos, Camera.main))
				{
					Destroy(transform.root.gameObject);
				}
			}
		}
	}
}
