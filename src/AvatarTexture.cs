/*
 * Each frame, shows the avatar at GuiEventManager's avatarIndex and the player's full name; on
 * start it marks the viewport as a menu.
 */
using UnityEngine;

public class AvatarTexture : MonoBehaviour {
	
	public GameObject mainmenu;
	public GUIText  playerName;
	void Start () {
		
		ResizingViewport.instance.isMenu = true;
	}
	
	void Update () {
		
		GetComponent<GUITexture>().texture = GuiEventManager.instance.Avatar [GuiEventManager.instance.avatarIndex];		
		playerName.text = GuiEventManager.instance.player.FullName;
	
	}
}
