using UnityEngine;

public class FullScreenGui : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        Rect pix = this.transform.GetComponent<GUITexture>().pixelInset;
        pix.width = Screen.width;
        pix.height = Screen.height;        
        this.transform.GetComponent<GUITexture>().pixelInset = pix;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
