/*
 * Exposes the RewardMob SDK singleton through the static mInstance: shows the SDK button on Start,
 * logs and forwards rewards, and hides the button on request.
 */
using UnityEngine;
using RewardMobSDK;

public class RewardMobHandler : MonoBehaviour {

	public static RewardMobHandler mInstance;

	/// <summary>
	/// Set in Awake so that other components' Start methods can already reach mInstance.
	/// </summary>
	void Awake()
	{
		mInstance = this; 
	}

	void Start()
	{  
		ShowRewardMobButton();
	}
 
	public  void RewardingUsers (string pAchievementDetails , int pAmountOfRewards) { 

		Debug.Log("Message is  " + pAchievementDetails + "RewardValue is  " + pAmountOfRewards);
		RewardMob.instance.SendReward (pAchievementDetails, pAmountOfRewards); 
	}

	public void ShowRewardMobButton()
	{

		RewardMob.instance.ShowButton();
	}

	public void HideRewardMobButton()
	{
		RewardMob.instance.HideButton();
		Debug.Log("Hide Button");
	}


}
