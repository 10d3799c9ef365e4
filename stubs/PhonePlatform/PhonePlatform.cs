/*
 * Stand-in for the phone app side of the bridge that the game's ExternalInterfaceHandler talks
 * to. It prints each request and answers it as a phone with nothing bought would: sign-in
 * succeeds, a video ad counts as watched, a purchase is unpaid, a rating request is not rated,
 * the microphone keeps the state last set, and ApplicationQuit ends the run.
 */
using System;

namespace PhonePlatform
{
	public static class Phone
	{
		// Whether the store takes the money for a purchase; only tests set it.
		public static bool StorePaid = false;

		// MicStatus ids are the microphone state to set: "1" turns it on, "0" off. The settings
		// screen sends "1" from OptOutOn and "0" from OptOutOff, and shows OptOutOff while the
		// microphone is on and OptOutOn while it is off, so the button shown is the current
		// opt-out state and a tap on it switches to the other. Nobody has opted out at first.
		public static bool MicOn = true;

		public static string Request(string type, string id)
		{
			UnityEngine.Engine.Output(string.IsNullOrEmpty(id) ? "[platform] " + type : "[platform] " + type + " " + id);

			switch (type)
			{
				case "InAppNonConsumable":
				case "InAppConsumable":
					return StorePaid ? "true" : "false";
				case "RateApplication":
					return "false";
				case "MicStatus":
					MicOn = id == "1";
					return MicOn ? "true" : "false";
				case "ApplicationQuit":
					UnityEngine.Application.Quit();
					return "true";
				default:
					return "true";
			}
		}
	}
}
