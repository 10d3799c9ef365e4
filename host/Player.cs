// Plays Unity's part: starts the game, feeds typed commands in as input, runs frames and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public static class GameHost
{
	/// <summary>Starts a run: a fresh engine, the scenes registered, scene 0 loaded.</summary>
	public static void Start()
	{
		// The engine is reset first, then the scenes are registered into it, and only then is
		// scene 0 loaded.
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevel(0);
	}

	/// <summary>Runs the commands one a line; returns false once the game has quit.</summary>
	public static bool Run(TextReader commands)
	{
		// Reading stops at the first command after which a quit is requested. If no quit comes, it
		// runs to the end of input and returns whether the game is still running.
		string line;
		while ((line = commands.ReadLine()) != null)
			if (!Command(line)) return false;
		return !Engine.QuitRequested;
	}

	public static bool Command(string line)
	{
		// A null separator array splits on any whitespace, and RemoveEmptyEntries drops the gaps.
		// Blank lines and lines starting with # do nothing but still report the quit state.
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return !Engine.QuitRequested;
		switch (w[0])
		{
			// "wait" on its own runs one frame, and "wait 30" runs thirty. The count must parse as
			// an int.
			case "wait": Engine.Frames(w.Length > 1 ? int.Parse(w[1]) : 1); break;
			case "show": Engine.Output(Show()); break;
			case "key":
				// Escape is the only key this accepts. After queueing it, three frames run so the
				// key gets handled.
				if (w.Length > 1 && w[1] == "escape") { Engine.QueueKey(KeyCode.Escape); Engine.Frames(3); }
				else Engine.Output("unknown key: " + line);
				break;
			case "tap":
				// Exactly two words after "tap", the first a number, are read as pixel coordinates
				// in invariant culture, as in "tap 120.5 80". Anything else is joined back with
				// spaces and looked up by Where, as in "tap ShopScreen/2_BuyBtn".
				Vector3? p = w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
					? new Vector3(x, float.Parse(w[2], CultureInfo.InvariantCulture), 0) : Where(string.Join(" ", w.Skip(1)));
				if (p == null) { Engine.Output("nothing to tap: " + line); break; }
				Tap(p.Value);
				break;
			case "swipe":
				// "swipe" needs at least four numbers: from x, from y, to x and to y. An optional
				// fifth gives the frame count, which defaults to 10.
				float[] n = w.Skip(1).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
				Swipe(new Vector3(n[0], n[1], 0), new Vector3(n[2], n[3], 0), n.Length > 4 ? (int)n[4] : 10);
				break;
			default: Engine.Output("unknown command: " + line); break;
		}
		return !Engine.QuitRequested;
	}

	public static void Tap(Vector3 p)
	{
		// A press and a release are queued at the same point, then eight frames run so the game
		// can react.
		Engine.QueueInput(p, true);
		Engine.QueueInput(p, false);
		Engine.Frames(8);
	}

	public static void Swipe(Vector3 from, Vector3 to, int frames)
	{
		// This queues frames + 1 pressed samples, ends included. With frames = 10, that is t = 0,
		// 0.1, …, 1. The release follows at the end point, and four extra frames run after the
		// swipe's own.
		for (int i = 0; i <= frames; i++) Engine.QueueInput(Vector3.Lerp(from, to, (float)i / frames), true);
		Engine.QueueInput(to, false);
		Engine.Frames(frames + 4);
	}

	/// <summary>The centre of the visible GUITexture of that name or path, on the screen.</summary>
	public static Vector3? Where(string name)
	{
		// The first element whose name matches exactly, or whose path ends in "/" plus the name,
		// wins. That lets "GamePlay/1_PauseBtn" pick one button among several with the same name.
		GUITexture t = Visible<GUITexture>().FirstOrDefault(g => g.name == name || Path(g.transform).EndsWith("/" + name));
		if (t == null) return null;
		Rect r = t.GetScreenRect(null);
		return new Vector3(r.center.x, r.center.y, 0);
	}

	/// <summary>Enabled GUI elements whose place is on the screen.</summary>
	static IEnumerable<T> Visible<T>() where T : GUIElement
	{
		// An element counts as visible only if it is enabled and the centre of its screen
		// rectangle lies on the screen. A rectangle that is partly on screen but centred off it is
		// left out.
		Rect screen = new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height);
		return UnityEngine.Object.FindObjectsOfType<T>().Where(e => e.enabled && screen.Contains(e.GetScreenRect(null).center));
	}

	static string OnScreen(Vector3 world)
	{
		// The pixel x and y are cut to whole numbers, and the depth from the camera is dropped.
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		return ((int)p.x).ToString(CultureInfo.InvariantCulture) + " " + ((int)p.y).ToString(CultureInfo.InvariantCulture);
	}

	static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }

	/// <summary>The text form of the screen: the screens each manager shows, every visible GUIText with its text and every visible GUITexture.</summary>
	public static string Show()
	{
		// The sections are written in a fixed order: screens, reward button, ball, bonus target,
		// regions, drawn items, texts and pictures. A screen line appears only for a root object
		// whose manager has a _screenManager set.
		StringBuilder s = new StringBuilder("--- screen ---\n");
		foreach (GUIItemsManager screen in UnityEngine.Object.FindObjectsOfType<GUIItemsManager>())
			if (screen._screenManager != null && screen.transform.parent == null)
				s.Append("screen ").Append(screen._screenManager.name).Append(": ").Append(screen.name).Append('\n');
		if (GameObject.Find("RewardMobButton")) s.Append("reward button RewardMobButton\n");
		GameObject ball = GameObject.Find("Football");
		if (ball && Camera.main) s.Append("ball at ").Append(ball.transform.position).Append(" seen by ").Append(Camera.main.name).Append(" at ").Append(OnScreen(ball.transform.position)).Append('\n');
		GameObject target = GameObject.Find("BonusTarget(Clone)");
		if (target && Camera.main) s.Append("bonus target at ").Append(OnScreen(target.transform.position)).Append('\n');
		// Regions are listed only while an object named Freekick exists. A region whose renderer
		// is enabled also shows its texture's name.
		if (GameObject.Find("Freekick"))
			foreach (GameObject region in GameObject.FindGameObjectsWithTag("Region"))
			{
				Renderer shown = region.GetComponent<Renderer>();
				s.Append("region ").Append(region.name).Append(" at ").Append(OnScreen(region.transform.position))
					.Append(shown.enabled ? " [" + shown.material.mainTexture.name + "]" : "").Append('\n');
			}
		foreach (string drawn in Engine.Drawn) s.Append("drawn ").Append(drawn).Append('\n');
		foreach (GUIText t in Visible<GUIText>()) s.Append("text ").Append(Path(t.transform)).Append(" = ").Append(t.text).Append('\n');
		foreach (GUITexture t in Visible<GUITexture>())
			s.Append("picture ").Append(Path(t.transform)).Append(t.texture ? " [" + t.texture.name + "]" : " []").Append('\n');
		return s.Append("--------------").ToString();
	}
}

static class Program
{
	/// <summary>dotnet run --project host [--build Free|FreeWithAlphonso|Premium|Custom|CustomWithQuit] [commands.txt]</summary>
	static int Main(string[] args)
	{
		// The "--build" pair is taken out of the arguments before the rest is read. The name must
		// match an enum member exactly. The first argument left over, if any, names the command
		// file; otherwise commands come from standard input. Main returns 0 whatever Run returns.
		List<string> rest = new List<string>(args);
		int build = rest.IndexOf("--build");
		if (build >= 0)
		{
			ExternalInterfaceHandler.Instance.BuildType = Enum.Parse<eEXTERNAL_Build_Type>(rest[build + 1]);
			rest.RemoveRange(build, 2);
		}
		TextReader input = rest.Count > 0 ? new StreamReader(rest[0]) : Console.In;
		GameHost.Start();
		GameHost.Run(input);
		return 0;
	}
}
