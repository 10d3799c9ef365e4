/*
 * Builds the list of selected regions from the scene and lets the player toggle regions by
 * clicking them. Start clears GuiEventManager.instance.Region, then walks the root's children
 * tagged "Region", giving unlocked ones the selected texture and a working collider and locking
 * the rest. Update raycasts each click and flips the hit region's renderer, keeping the Region
 * list in step: a visible renderer means the region is in the list.
 */
using UnityEngine;

public class RegionSelection : MonoBehaviour
{
	
	public Texture2D lockedTexture;
	public Texture2D SelectedRegionTexture;
	
	
	public GameObject[] manulCollider;
	
	void Start ()
	{
	
	
		if (GuiEventManager.instance.Region != null)
		{
			GuiEventManager.instance.Region.Clear ();
		}
		
		
		foreach (Transform childTransform in transform.root)
		{
			if (childTransform.tag == "Region")
			{
				// The first character of the child's name must be a digit and indexes
				// regionStatus, so a child named "3..." reads regionStatus[3].
				int regionIndex = int.Parse (childTransform.name.Substring (0, 1));
				if (DataHandler.instance.regionSelection.regionStatus [regionIndex])
				{
					childTransform.GetComponent<Renderer>().material.mainTexture = SelectedRegionTexture;
					childTransform.GetChild(0).GetComponent<Collider>().enabled = true;
					if (childTransform.GetComponent<Renderer>().enabled)
					{
						GuiEventManager.instance.Region.Add (childTransform.name);
					}
				}
				else
				{
					childTransform.GetComponent<Renderer>().material.mainTexture = lockedTexture;
					// With its child collider off, a locked region can never be hit by the raycast
					// in Update.
					childTransform.GetChild(0).GetComponent<Collider>().enabled = false;
					childTransform.GetComponent<Renderer>().enabled = true;
					
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if (Input.GetMouseButtonDown (0))
		{
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			
		
			if (Physics.Raycast (ray, out hit) && (hit.transform.parent.GetComponent<Renderer>() != null))
			{
				
				
				if (hit.transform.parent.GetComponent<Renderer>().enabled == false)
				{
					
				
					
					hit.transform.parent.GetComponent<Renderer>().enabled = true;
					GuiEventManager.instance.Region.Add (hit.transform.parent.name);
					
					
						
				}
				else
				{
					
					
					
					hit.transform.parent.GetComponent<Renderer>().enabled = false;
					GuiEventManager.instance.Region.Remove (hit.transform.parent.name);
	
										
				}
			}
		}
	}
}
