/*
 * Fades this texture from half alpha to clear, lowering alpha by speed each frame, then sets
 * GuiEventManager.instance.fedinFedOut and destroys itself. GUIButton reads no input until that
 * flag is set. With speed 0.05 the fade takes 10 frames.
 */
using UnityEngine;

public class FedInFedOut : MonoBehaviour {
	
	Color color1;
	public float speed;
	// Use this for initialization
	void Start ()
	{
		
		GuiEventManager.instance.fedinFedOut = false;
		
		
		color1 = GetComponent<GUITexture>().color;
		color1.a = 0.5f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		color1.a = Mathf.MoveTowards(color1.a,0.0f,speed);
		GetComponent<GUITexture>().color = color1;
		
		if (GetComponent<GUITexture>().color.a == 0.0f)
		{
			
			GuiEventManager.instance.fedinFedOut = true;
			
			Destroy (this.gameObject);
		}
	}
}
