/*
 * Picks a font for each GUIText by screen height, using index i into the parallel bigFont,
 * smallFont and ipad3 arrays.
 */
using UnityEngine;

public class FontManager : MonoBehaviour {

	
	public Font[] bigFont;
	public Font[] smallFont;
	
	public Font[] ipad3;
	
	public GUIText[] guitext;
	
	public static FontManager instance;
	
	
	void Start ()
	{
		for (int i = 0; i < guitext.Length; i++)
		{
			// Heights of 320 and 1001 to 1200 keep the current font; 480 to 720 use smallFont, 721
			// to 1000 use bigFont, and every other height, such as 400 or 1536, uses ipad3.
			if (Screen.height == 320)
			{
				continue;
			}
			
			else if (Screen.height >= 480 && Screen.height <= 600)
			{
				guitext[i].font = smallFont[i];
				continue;
			}
			else if (Screen.height > 600 && Screen.height <= 720)
			{
				guitext[i].font = smallFont[i];
				continue;
			}
			else if (Screen.height > 720 && Screen.height <= 1000)
			{
				guitext[i].font = bigFont[i];
				continue;
			}
			else if (Screen.height > 1000 && Screen.height <= 1200)
			{
				continue;
			}
			else
			{
				guitext[i].font = ipad3[i];
				continue;
			}
		}
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
