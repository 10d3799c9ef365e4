/*
 * Stores stringToEdit under a PlayerPrefs key on start, then prints it back.
 */
using UnityEngine;

public class test : MonoBehaviour {

	public string stringToEdit = "Hello World";
	void Start ()
	{
		PlayerPrefs.SetString("Player Name", stringToEdit);
		print(PlayerPrefs.GetString("Player Name"));
	}
}
