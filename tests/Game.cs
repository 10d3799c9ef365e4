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

	public bool Sent(string request) => Log.ToString().Split('\n').Any(l => l.Trim() == "[platform] " + request);

	public static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();
}
