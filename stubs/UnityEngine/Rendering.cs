// Part of the Unity engine stand-in: cameras (a perspective projection), GUI elements with their hit tests,
// textures, materials, renderers, animations, audio and the immediate-mode GUI. Nothing is drawn: the host
// prints the screen as text from these objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 64, height = 64;
	}
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class RenderTexture : Texture { }
	public class Font : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Color color = Color.white;
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public void SetTexture(string property, Texture t) { textures[property] = t; }
		public Texture GetTexture(string property) { return textures.TryGetValue(property, out Texture t) ? t : null; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}
	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public float depth;
		/// <summary>The viewport on the screen, in fractions of the screen.</summary>
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Live())
					if (go.tag == "MainCamera" && go.activeInHierarchy) { Camera c = go.GetComponent<Camera>(); if (c && c.enabled) return c; }
				return null;
			}
		}
		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
		public float aspect { get { Rect r = pixelRect; return r.height == 0 ? 1f : r.width / r.height; } }
		float TanHalf { get { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			float z = l.z == 0 ? 1e-6f : l.z;
			float nx = l.x / (z * TanHalf * aspect), ny = l.y / (z * TanHalf);
			Rect r = pixelRect;
			return new Vector3(r.x + (nx + 1f) * 0.5f * r.width, r.y + (ny + 1f) * 0.5f * r.height, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			Rect r = pixelRect;
			float nx = (screen.x - r.x) / r.width * 2f - 1f, ny = (screen.y - r.y) / r.height * 2f - 1f;
			Vector3 l = new Vector3(nx * screen.z * TanHalf * aspect, ny * screen.z * TanHalf, screen.z);
			return transform.position + transform.rotation * l;
		}
		public Vector3 ScreenToViewportPoint(Vector3 screen)
		{
			Rect r = pixelRect;
			return new Vector3((screen.x - r.x) / r.width, (screen.y - r.y) / r.height, screen.z);
		}
		public Ray ScreenPointToRay(Vector3 screen)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(screen.x, screen.y, nearClipPlane));
			return new Ray(near, near - transform.position);
		}
	}

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screenPosition) { return HitTest(screenPosition, null); }
		public bool HitTest(Vector3 screenPosition, Camera camera) { return GetScreenRect(camera).Contains(screenPosition); }
		public virtual Rect GetScreenRect(Camera camera)
		{
			Rect r = camera ? camera.pixelRect : new Rect(0, 0, Screen.width, Screen.height);
			Vector3 p = transform.position, s = transform.lossyScale;
			float w = s.x * r.width, h = s.y * r.height;
			return new Rect(r.x + p.x * r.width - w / 2, r.y + p.y * r.height - h / 2, w, h);
		}
	}

	/// <summary>A picture centred on transform.position (viewport units), localScale a fraction of the screen, then offset and grown by pixelInset.</summary>
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public override Rect GetScreenRect(Camera camera)
		{
			Rect b = base.GetScreenRect(camera);
			return new Rect(b.x + b.width / 2 + pixelInset.x - b.width / 2, b.y + pixelInset.y, b.width + pixelInset.width, b.height + pixelInset.height);
		}
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public class GUIText : GUIElement
	{
		public string text = "";
		public Font font;
		public Material material = new Material();
		public int fontSize;
		public Color color = Color.white;
		public TextAnchor anchor;
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
	}
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;
		public AnimationState this[string name]
		{
			// An unknown name gets a new AnimationState with speed 1 here, so the result is never
			// null; Unity returns null for a name with no state.
			get { if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name }; return s; }
		}
		/// <summary>
		/// Only records the name and returns true without checking for a clip, unlike Unity, which
		/// returns false when it cannot play it.
		/// </summary>
		public bool Play(string name) { playing = name; return true; }
		public void CrossFade(string name) { playing = name; }
		public bool IsPlaying(string name) { return playing == name; }
		public bool isPlaying { get { return playing != null; } }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		/// <summary>
		/// Plays nothing in this stub, unlike Unity, which plays the clip from this source.
		/// </summary>
		public void Play() { }
		public void Stop() { }
		/// <summary>
		/// Does nothing here; Unity creates a temporary object at the position to play the clip.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}
	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class GUIStyleState { public Color textColor = Color.black; public Texture2D background; }
	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}
	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle box = new GUIStyle();
		public GUIStyle textField = new GUIStyle();
	}
	public class GUILayoutOption { }

	/// <summary>The immediate-mode GUI: what OnGUI draws is kept for the frame (Engine.Drawn) so the host can print it.</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		public static GUISkin skin;
		public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill, true, 0); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode mode, bool alphaBlend, float imageAspect)
		{
			if (image) Engine.Drawn.Add(image.name + " at " + (int)position.center.x + " " + (int)(Screen.height - position.center.y));
		}
	}
	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) { Engine.Drawn.Add(text); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { Engine.Drawn.Add(text); }
		/// <summary>
		/// A picture label adds nothing to Engine.Drawn, while a text label does; Unity draws both.
		/// </summary>
		public static void Label(Texture image, params GUILayoutOption[] options) { }
		public static void Label(Texture image, GUIStyle style, params GUILayoutOption[] options) { }
		public static void Space(float pixels) { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static Vector2 BeginScrollView(Vector2 position, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options) { return position; }
		public static void EndScrollView() { }
		/// <summary>
		/// Width and Height ignore their argument and give an option with no size, unlike Unity,
		/// whose option fixes that size.
		/// </summary>
		public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
	}
}

namespace UnityEngine.UI
{
	// The UI namespace that several scripts import; none of its types is used.
	internal static class Namespace { }
}
