/*
 * Stand-in for the RewardMob reward SDK: its button, a "RewardMobButton" object with a
 * RectTransform kept across scene loads, and the rewards the game sends, which are printed.
 */
using System;
using UnityEngine;

namespace RewardMobSDK
{
	public class RewardMob
	{
		private static RewardMob current;

		private GameObject button;

		// Made again when there is none yet or when its button object was destroyed.
		public static RewardMob instance
		{
			get
			{
				if (current == null || current.button == null)
				{
					current = new RewardMob();
				}
				return current;
			}
		}

		private RewardMob()
		{
			button = new GameObject("RewardMobButton", typeof(RectTransform));
			UnityEngine.Object.DontDestroyOnLoad(button);
		}

		public void ShowButton()
		{
			button.SetActive(true);
		}

		public void HideButton()
		{
			button.SetActive(false);
		}

		public void SendReward(string details, int amount)
		{
			UnityEngine.Engine.Output("[RewardMob] reward \"" + details + "\" x " + amount);
		}
	}
}
