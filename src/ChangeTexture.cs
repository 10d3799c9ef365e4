/*
 * Steps the shown avatar left or right through avatar1 and moves
 * GuiEventManager.instance.avatarIndex with it, held within 0 to 3.
 */
using UnityEngine;

public class ChangeTexture : MonoBehaviour {
	
	public GUIStyle mystyl;
	public GUITexture avatar;
	public Texture2D[] avatar1;
	public GUITexture player;
	public static int count;
	
	public Rect textField;
	public string stringToEdit = " ";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void SetTexture(string name)
	{
		if(name == "RightClick")
		{
		
			// Index 2 moves to 3 and shows avatar1[3]; at 3 the index stays and avatar1[3] is
			// shown again.
			if (GuiEventManager.instance.avatarIndex <= 2)
			{
				avatar.GetComponent<GUITexture>().texture = avatar1[GuiEventManager.instance.avatarIndex + 1];
				GuiEventManager.instance.avatarIndex++;
			}
			else
			{
				avatar.GetComponent<GUITexture>().texture = avatar1[3];
			}
			
		}
		else if(name == "LeftClick")
		{
			
			
			// Mirrors the right step, stopping the index at 0.
			if (GuiEventManager.instance.avatarIndex >= 1)
			{
				avatar.GetComponent<GUITexture>().texture = avatar1[GuiEventManager.instance.avatarIndex - 1];
				GuiEventManager.instance.avatarIndex--;
			}
			else
			{
				avatar.GetComponent<GUITexture>().texture = avatar1[0];
			}
			
		}
		
	}
}
