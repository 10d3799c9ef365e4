using UnityEngine;

public class EmptyScreenPopUp : GUIItemsManager {

	
	// Use this for initialization
	void Start () {
	
		Init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void  OnSelectedEvent (GUIItem item)
	{
		if(item.name==string.Empty)
		{
		}
	}
}
