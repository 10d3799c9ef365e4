/*
 * Spawns the shared ball once at its prefab's position and keeps it in oldPrefab, so later starts
 * reuse that instance.
 */
using UnityEngine;

public class BallGEnerator : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		if (GuiEventManager.instance.oldPrefab == null)
		{
			GuiEventManager.instance.oldPrefab = Instantiate (GuiEventManager.instance.ball, GuiEventManager.instance.ball.transform.position,Quaternion.identity) as GameObject;
		}
		
	}
}
