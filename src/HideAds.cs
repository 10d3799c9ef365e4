/*
 * On wake, sends a hide-banner request, then deactivates the RemoveAds object when the stored flag
 * equals 2.
 */
using UnityEngine;

public class HideAds : MonoBehaviour
{

	void Awake ()
	{
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
		if (PlayerPrefs.GetInt ("isAddRemoved") == 2) {
			if (GameObject.Find ("RemoveAds") != null) {
				GameObject.Find ("RemoveAds").SetActive (false);
			}

		}

	}



}
