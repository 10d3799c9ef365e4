/*
 * On load, hides banner ads and starts sign-in. Whatever status the sign-in callback receives, it
 * waits three seconds, sends Initialize and loads scene 1.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {
	// Use this for initialization
	void Start ()
    {
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty); 
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignIn, "1", SignInCallBack);

        // Resets the BeginingGame key to 0 each time this scene starts.
        PlayerPrefs.SetInt("BeginingGame", 0);
	}

    void LoadGamePlay()
    {
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize, string.Empty);
        Application.LoadLevel(1);
    }

    void SignInCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        Invoke("LoadGamePlay", 3.0f);
    }

	

}
