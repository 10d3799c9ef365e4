/*
 * Test accepts a string and ignores it; the class holds no state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Receiver : MonoBehaviour {
	
	public Receiver(){

	}
	public void Test(string str){
	}
}
