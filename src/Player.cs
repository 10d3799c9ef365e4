/*
 * Serializable player profile: identity strings plus nested career and miscellaneous statistics,
 * read through GuiEventManager.instance.player.
 */
using UnityEngine;

[System.Serializable]
public class Player
{
	public string FullName;
	public string sex;
	public string Age;
	public string nationality;
	public string footpreference;
	public string level;
	public PlayerCareerStatus playerCareerStatus;
	public PlayerMiscStatus playerMiscStatus;
	
}
