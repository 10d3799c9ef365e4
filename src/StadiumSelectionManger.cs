/*
 * Sets up scrolling in Start; selecting an item currently triggers no action.
 */
using UnityEngine;

public class StadiumSelectionManger : ScrollAndPaging {
	// Use this for initialization
	void Start () {
		InitScroll();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public override void OnSelectedEvent(GUIItem item)
	{
		if(item.name==string.Empty)
		{
		}
	}
}
