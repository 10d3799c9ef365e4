/*
 * Serializable settings for one text field: name, letter limit, screen rect and current text.
 */
using UnityEngine;

[System.Serializable]
public class CustomTextField  {
	
	
	

	public string name;
	public int maxLetter;
	public Rect pos;
	public string stringToEdit = " ";
}
