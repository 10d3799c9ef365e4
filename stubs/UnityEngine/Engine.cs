// Part of the Unity engine stand-in: the engine loop that runs the scripts (scenes, frames, messages, coroutines,
// invokes, destroys) and the engine's static services (Time, Input, Screen, Application, PlayerPrefs, Debug).
// Deterministic: a frame is 1/60 s of game time (times Time.timeScale); times count frames, not the wall clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation { public string method; public float at; public float repeat; }
		struct FrameInput { public Vector3 position; public bool held; public KeyCode key; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> pendingAwake = new List<Component>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		static readonly Queue<FrameInput> inputQueue = new Queue<FrameInput>();
		static int loading;
		static int? levelToLoad;
		static float fixedAccumulator;
		static bool inFrame;

		/// <summary>Where the engine's lines go (platform requests, Debug.Log, URLs, script errors).</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>Exceptions thrown by scripts; the engine logs them and goes on, as Unity does.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool QuitRequested { get; internal set; }
		/// <summary>What the scripts drew in OnGUI this frame: labels, and pictures with their centre on the screen.</summary>
		public static readonly List<string> Drawn = new List<string>();

		public static void RegisterScene(int index, Action build) { scenes[index] = build; }

		/// <summary>Drops every object and starts time, input and random afresh (PlayerPrefs keep their file).</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); pendingAwake.Clear(); destroyQueue.Clear(); inputQueue.Clear(); Errors.Clear();
			levelToLoad = null; fixedAccumulator = 0; loading = 0; QuitRequested = false;
			Time.Reset(); Input.Reset(); Random.InitState(12345);
			AudioListener.volume = 1f; Application.loadedLevel = 0;
		}

		/// <summary>Marks a built object as a prefab: an asset that is not in the scene, only copied by Instantiate.</summary>
		public static GameObject MakePrefab(GameObject go) { go.isAsset = true; return go; }

		public static void LoadLevel(int index)
		{
			if (inFrame) { levelToLoad = index; return; }
			DoLoad(index);
		}

		static void DoLoad(int index)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			destroyQueue.RemoveAll(d => d.Key.destroyed);
			Application.loadedLevel = index;
			loading++;
			try { scenes[index](); }
			finally { loading--; }
			FlushAwake();
		}

		// ---- input fed from outside: each queued entry is the state of one frame ----
		public static void QueueInput(Vector3 mousePosition, bool buttonHeld) { inputQueue.Enqueue(new FrameInput { position = mousePosition, held = buttonHeld }); }
		public static void QueueKey(KeyCode key) { inputQueue.Enqueue(new FrameInput { position = Input.mousePosition, key = key }); }

		/// <summary>Runs one frame: input, Start, FixedUpdate and physics, Update, invokes, coroutines, OnGUI, destroys, level loads.</summary>
		public static void Frame()
		{
			if (QuitRequested) return;
			inFrame = true;
			try
			{
				Time.BeginFrame();
				if (inputQueue.Count > 0) { FrameInput f = inputQueue.Dequeue(); Input.SetFrame(f.position, f.held, f.key); }
				else Input.SetFrame(Input.mousePosition, false, KeyCode.None);
				RunStarts();
				fixedAccumulator += Time.deltaTime;
				while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
				{
					fixedAccumulator -= Time.fixedDeltaTime;
					Time.inFixedStep = true;
					foreach (MonoBehaviour m in Behaviours()) if (m.started) Call(m, "FixedUpdate");
					Physics.Step(Time.fixedDeltaTime);
					Time.inFixedStep = false;
				}
				RunStarts();
				foreach (MonoBehaviour m in Behaviours()) if (m.started && m.isActiveAndEnabled) Call(m, "Update");
				RunInvokes();
				RunCoroutines(false);
				foreach (MonoBehaviour m in Behaviours()) if (m.started && m.isActiveAndEnabled) Call(m, "LateUpdate");
				Drawn.Clear();
				foreach (MonoBehaviour m in Behaviours()) if (m.isActiveAndEnabled) Call(m, "OnGUI");
				RunCoroutines(true);
				for (int i = 0; i < destroyQueue.Count; i++)
					if (destroyQueue[i].Value <= Time.time) { Object o = destroyQueue[i].Key; destroyQueue.RemoveAt(i--); DestroyNow(o); }
			}
			finally { inFrame = false; }
			if (levelToLoad.HasValue) { int l = levelToLoad.Value; levelToLoad = null; DoLoad(l); }
		}

		public static void Frames(int n) { for (int i = 0; i < n && !QuitRequested; i++) Frame(); }

		// ---- object registry and life cycle ----
		internal static void Register(GameObject go) { objects.Add(go); }
		internal static GameObject[] Live()
		{
			List<GameObject> l = new List<GameObject>(objects.Count);
			foreach (GameObject go in objects) if (!go.destroyed) l.Add(go);
			return l.ToArray();
		}
		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> l = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components) if (c is MonoBehaviour m && m.enabled && m.awoken && !m.destroyed) l.Add(m);
			return l;
		}

		internal static void ComponentAdded(Component c)
		{
			if (loading > 0) pendingAwake.Add(c);
			else if (c.gameObject.activeInHierarchy) Wake(c);
		}
		internal static void BeginLoading() { loading++; }
		internal static void EndLoading() { if (--loading == 0) FlushAwake(); }
		static void FlushAwake()
		{
			if (loading > 0) return;
			while (pendingAwake.Count > 0)
			{
				Component[] list = pendingAwake.ToArray();
				pendingAwake.Clear();
				foreach (Component c in list) if (!c.destroyed && c.gameObject.activeInHierarchy) Wake(c);
			}
		}
		static void Wake(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null || m.awoken) return;
			m.awoken = true;
			Call(m, "Awake");
			if (m.enabled && !m.destroyed && m.gameObject.activeInHierarchy) Call(m, "OnEnable");
		}
		internal static void Activated(GameObject go)
		{
			if (loading > 0) { foreach (Component c in go.components) if (!pendingAwake.Contains(c)) pendingAwake.Add(c); }
			else
				foreach (Component c in go.components.ToArray())
				{
					if (!(c is MonoBehaviour m) || !go.activeInHierarchy) continue;
					if (!m.awoken) Wake(m);
					else if (m.enabled) Call(m, "OnEnable");
				}
			foreach (Transform t in go.transform) if (t.gameObject.activeSelf) Activated(t.gameObject);
		}
		internal static void Deactivated(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour m && m.awoken && m.enabled) { Call(m, "OnDisable"); m.StopAllCoroutines(); }
			foreach (Transform t in go.transform) if (t.gameObject.activeSelf) Deactivated(t.gameObject);
		}

		internal static void ScheduleDestroy(Object o, float t) { destroyQueue.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }
		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				foreach (Transform t in go.transform) DestroyNow(t.gameObject);
				bool active = go.activeInHierarchy;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour m && m.awoken) { if (active && m.enabled) Call(m, "OnDisable"); Call(m, "OnDestroy"); }
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				objects.Remove(go);
			}
			else if (o is Component c)
			{
				if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else o.destroyed = true;
		}

		static void RunStarts()
		{
			for (bool again = true; again;)
			{
				again = false;
				foreach (MonoBehaviour m in Behaviours())
					if (!m.started && m.isActiveAndEnabled) { m.started = true; again = true; Call(m, "Start"); }
			}
		}
		static void RunInvokes()
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					if (!(c is MonoBehaviour m) || m.invokes.Count == 0 || !go.activeInHierarchy) continue;
					foreach (Invocation inv in m.invokes.ToArray())
					{
						if (inv.at > Time.time || m.destroyed) continue;
						if (inv.repeat > 0) inv.at += inv.repeat; else m.invokes.Remove(inv);
						Call(m, inv.method);
					}
				}
		}
		static void RunCoroutines(bool endOfFrame)
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					if (!(c is MonoBehaviour m) || m.coroutines.Count == 0) continue;
					foreach (Coroutine co in m.coroutines.ToArray())
						if (!m.destroyed && go.activeInHierarchy && co.Ready(endOfFrame)) Guard(co.Step);
					m.coroutines.RemoveAll(x => x.done);
				}
		}

		// ---- messages: found by name on the most derived class that declares them, private or not ----
		internal static MethodInfo FindMessage(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			if (messages.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsAbstract) { found = mi; break; }
				if (found != null) break;
			}
			messages[key] = found;
			return found;
		}
		internal static void Call(MonoBehaviour m, string name, object arg = null)
		{
			MethodInfo mi = FindMessage(m.GetType(), name);
			if (mi == null) return;
			object[] args = mi.GetParameters().Length == 1 ? new[] { arg } : null;
			Guard(() =>
			{
				object r = mi.Invoke(m, args);
				if (r is IEnumerator e) m.StartCoroutine(e);
			});
		}
		static void Guard(Action a)
		{
			try { a(); }
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Errors.Add(e);
				Output("[exception] " + e.GetType().Name + ": " + e.Message + " " + FirstFrame(e));
			}
		}
		static string FirstFrame(Exception e)
		{
			string s = e.StackTrace ?? "";
			int i = s.IndexOf(" at ", StringComparison.Ordinal);
			if (i < 0) return "";
			int j = s.IndexOf('\n', i);
			return "(" + (j < 0 ? s.Substring(i + 4) : s.Substring(i + 4, j - i - 4)).Trim() + ")";
		}
		/// <summary>Sends a physics message (OnTriggerEnter, OnCollisionEnter) to every script on the object.</summary>
		internal static void Send(GameObject go, string name, object arg)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour m && m.awoken && !m.destroyed && go.activeInHierarchy) Call(m, name, arg);
		}
	}

	public static class Time
	{
		public const float FrameSeconds = 1f / 60f;
		static float _deltaTime;
		internal static bool inFixedStep;
		/// <summary>
		/// Inside FixedUpdate this still gives the time of the current frame, while Unity returns
		/// the fixed-step clock (Time.fixedTime) there.
		/// </summary>
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;
		/// <summary>
		/// Defaults to 1/60 s here, one fixed step per unscaled frame, whereas Unity's default
		/// fixed timestep is 0.02 s.
		/// </summary>
		public static float fixedDeltaTime = FrameSeconds;
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : _deltaTime; } }
		internal static void Reset() { time = 0; realtimeSinceStartup = 0; frameCount = 0; timeScale = 1f; _deltaTime = 0; fixedDeltaTime = FrameSeconds; }
		internal static void BeginFrame()
		{
			frameCount++;
			_deltaTime = FrameSeconds * timeScale;
			time += _deltaTime;
			// Advances by exactly one frame's length each Frame call, unlike Unity, which reads
			// the real clock.
			realtimeSinceStartup += FrameSeconds;
		}
	}

	/// <summary>
	/// Only four keys exist here, and their numeric values are not Unity's (which, for example,
	/// gives Space the value 32).
	/// </summary>
	public enum KeyCode { None, Escape, Return, Space }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch { public Vector2 position; public Vector2 deltaPosition; public TouchPhase phase; public int fingerId; }

	public static class Input
	{
		static bool held, wasHeld;
		static KeyCode key;
		public static Vector3 mousePosition { get; private set; }
		internal static void Reset() { held = wasHeld = false; key = KeyCode.None; mousePosition = Vector3.zero; }
		internal static void SetFrame(Vector3 position, bool buttonHeld, KeyCode k) { wasHeld = held; held = buttonHeld; mousePosition = position; key = k; }
		/// <summary>
		/// Only button 0 is ever reported; in Unity buttons 1 and 2 report the right and middle
		/// mouse buttons, while here they always give false.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
		public static bool GetKeyDown(KeyCode k) { return key == k && k != KeyCode.None; }
		/// <summary>
		/// True only on the one frame a key was queued, unlike Unity, where GetKey stays true for
		/// every frame the key is held.
		/// </summary>
		public static bool GetKey(KeyCode k) { return GetKeyDown(k); }
		public static bool anyKey { get { return held || key != KeyCode.None; } }
		/// <summary>
		/// Always 0 here, whereas Unity reports the current touches on a touch device.
		/// </summary>
		public static int touchCount { get { return 0; } }
		/// <summary>
		/// Returns an empty Touch for any index, unlike Unity, which throws when the index is not
		/// that of a current touch.
		/// </summary>
		public static Touch GetTouch(int index) { return new Touch(); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768, whereas Unity reports the actual window or display size.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public static class Application
	{
		/// <summary>
		/// Always reports a Linux player, whatever machine runs the code.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>
		/// Stored but never read, so setting it does not change how often frames run, unlike Unity.
		/// </summary>
		public static int targetFrameRate = -1;
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		public static void Quit() { Engine.Output("[application] quit"); Engine.QuitRequested = true; }
		/// <summary>
		/// Only writes the address to Engine.Output; nothing is opened, unlike Unity, which hands
		/// the address to the system.
		/// </summary>
		public static void OpenURL(string url) { Engine.Output("[url] " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Output("[log] " + message); }
		public static void LogWarning(object message) { Engine.Output("[warning] " + message); }
		public static void LogError(object message) { Engine.Output("[error] " + message); }
	}

	/// <summary>Values kept in a file between runs, one "key\tvalue" line each.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string _path = Path.Combine(Environment.CurrentDirectory, "PlayerPrefs.txt");
		public static string FilePath { get { return _path; } set { _path = value; values = null; } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(_path))
					foreach (string line in File.ReadAllLines(_path))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
					}
				return values;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }
		static void Set(string key, string v)
		{
			Values[key] = v;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(Escape(kv.Key) + "\t" + Escape(kv.Value));
			File.WriteAllLines(_path, lines);
		}
		public static void SetInt(string key, int v) { Set(key, v.ToString()); }
		public static void SetFloat(string key, float v) { Set(key, v.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string v) { Set(key, v ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int d) { return Values.TryGetValue(key, out string s) && int.TryParse(s, out int v) ? v : d; }
		public static float GetFloat(string key) { return Values.TryGetValue(key, out string s) && float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float v) ? v : 0f; }
		public static string GetString(string key) { return Values.TryGetValue(key, out string s) ? s : ""; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { values = new Dictionary<string, string>(); if (File.Exists(_path)) File.Delete(_path); }
		/// <summary>
		/// Does nothing here, because every Set call has already rewritten the file; in Unity, Save
		/// is what writes the changes to disk.
		/// </summary>
		public static void Save() { }
	}
}
