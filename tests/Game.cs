// Runs the game as the host does, from scene 0, with a fresh saved profile, and reads what it shows and sends.
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
	public readonly StringBuilder Log = new StringBuilder();
	public readonly string Prefs;

	/// <summary>Boots to the main menu; pass the prefs file of an earlier run to play on with its saved profile.</summary>
	public Game(string prefs = null)
	{
		Prefs = prefs ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		PlayerPrefs.FilePath = Prefs;
		Engine.Output = line => Log.AppendLine(line);
		GameHost.Start();
		Do("wait 200");
	}

	/// <summary>Starts once so the profile is saved, writes the given saved values into it, and starts again on it.</summary>
	public static Game Saved(params string[] keysAndValues)
	{
		Game first = new Game();
		for (int i = 0; i < keysAndValues.Length; i += 2) PlayerPrefs.SetString(keysAndValues[i], keysAndValues[i + 1]);
		return new Game(first.Prefs);
	}

	public Game Do(params string[] commands)
	{
		foreach (string c in commands) GameHost.Command(c);
		return this;
	}

	public string Screen => GameHost.Show();

	/// <summary>The text of the visible GUIText whose path ends so.</summary>
	public string Text(string name)
	{
		string line = Screen.Split('\n').FirstOrDefault(l => l.StartsWith("text ") && l.Split(" = ")[0].EndsWith(name));
		return line?.Split(" = ", 2)[1];
	}

	/// <summary>Runs five frames or more, until the screen shows the text, or gives up after about five seconds.</summary>
	public bool WaitFor(string shown)
	{
		for (int i = 0; i < 60; i++) { Do("wait 5"); if (Screen.Contains(shown)) return true; }
		return false;
	}

	/// <summary>Swipes up from the ball, dx pixels to the side, and tells what the flight made of it: Goal or Miss.</summary>
	public string Kick(int dx, int up = 322)
	{
		for (int i = 0; i < 60 && Screen.Contains("GoalMissedPopUpSubScreen"); i++) Do("wait 5");
		Do($"swipe 512 78 {512 + dx} {78 + up} 8");
		for (int i = 0; i < 60; i++)
		{
			string s = Screen;
			if (s.Contains("GoalMissedPopUpSubScreen: Goal")) return "Goal";
			if (s.Contains("GoalMissedPopUpSubScreen: Miss")) return "Miss";
			Do("wait 5");
		}
		return null;
	}

	/// <summary>Taps the popup away; the next ball comes.</summary>
	public Game Skip() => Do("tap 500 600", "wait 30");

	public bool Sent(string request) => Log.ToString().Split('\n').Any(l => l.Trim() == "[platform] " + request);

	public static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>()[0];
}
