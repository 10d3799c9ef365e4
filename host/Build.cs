// Short helpers that make scene objects the way an inspector would have set them up.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

static class Build
{
	static readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

	/// <summary>A blank placeholder picture, one per name.</summary>
	public static Texture2D Blank(string name)
	{
		if (!textures.TryGetValue(name, out Texture2D t)) textures[name] = t = new Texture2D { name = name };
		return t;
	}
	public static Texture2D[] Blanks(string name, int count)
	{
		Texture2D[] a = new Texture2D[count];
		for (int i = 0; i < count; i++) a[i] = Blank(name + i);
		return a;
	}

	public static GameObject Obj(string name, Transform parent = null, string tag = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.SetParent(parent, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}
	public static GameObject Obj(string name, GameObject parent, string tag = null, float x = 0, float y = 0, float z = 0)
	{
		return Obj(name, parent != null ? parent.transform : null, tag, x, y, z);
	}

	/// <summary>A GUITexture centred at (x, y) in viewport units, w and h a fraction of the screen.</summary>
	public static GUITexture Picture(string name, GameObject parent, float x, float y, float w = 0.1f, float h = 0.08f)
	{
		GameObject go = Obj(name, parent, null, x, y);
		go.transform.localScale = new Vector3(w, h, 1);
		GUITexture t = go.AddComponent<GUITexture>();
		t.texture = Blank(name);
		return t;
	}
	public static GUIText Text(string name, GameObject parent, float x = 0.5f, float y = 0.5f)
	{
		GUIText t = Obj(name, parent, null, x, y).AddComponent<GUIText>();
		t.transform.localScale = Vector3.zero;
		return t;
	}
	/// <summary>A screen's button: a GUITexture with a GUIItemButton.</summary>
	public static GUIItemButton Button(string name, GameObject parent, float x, float y, float w = 0.1f, float h = 0.08f)
	{
		GUIItemButton b = Picture(name, parent, x, y, w, h).gameObject.AddComponent<GUIItemButton>();
		b._texNormalState = Blank(name);
		b._texSelectedState = Blank(name + "Selected");
		return b;
	}
	/// <summary>Buttons laid out in rows of five from the top of the screen down.</summary>
	public static void Buttons(GameObject parent, params string[] names)
	{
		for (int i = 0; i < names.Length; i++) Button(names[i], parent, 0.1f + 0.2f * (i % 5), 0.9f - 0.1f * (i / 5));
	}
	/// <summary>A popup's buttons sit in the lower half, clear of the screen it covers.</summary>
	public static GameObject Lower(GameObject popup)
	{
		foreach (GUIItemButton b in popup.GetComponentsInChildren<GUIItemButton>()) b.transform.localPosition -= new Vector3(0, 0.5f, 0);
		return popup;
	}

	/// <summary>Fills a component's unset picture, GUITexture, GUIText and GameObject fields with placeholders under its object.</summary>
	public static T Fill<T>(T c) where T : Component
	{
		int n = 0;
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			object v = f.GetValue(c);
			Type t = f.FieldType;
			if (v is Object o && o) continue;
			if (t == typeof(Texture2D) || t == typeof(Texture)) f.SetValue(c, Blank(f.Name));
			else if (t == typeof(GUITexture)) f.SetValue(c, Picture(f.Name, c.gameObject, 0.05f, 0.05f + 0.03f * n++, 0.02f, 0.02f));
			else if (t == typeof(GUIText)) f.SetValue(c, Text(f.Name, c.gameObject, 0.5f, 0.05f + 0.03f * n++));
			else if (t == typeof(GameObject)) f.SetValue(c, Obj(f.Name, c.gameObject));
			else if (t == typeof(Texture2D[]) && ((Array)v).Length == 0) f.SetValue(c, Blanks(f.Name, 12));
		}
		return c;
	}
	public static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	/// <summary>A screen prefab: an object with the screen's manager, its buttons and its filled fields.</summary>
	public static GameObject Screen<T>(string name, params string[] buttons) where T : Component
	{
		Fill(Screen<T>(name, out GameObject prefab, buttons));
		return prefab;
	}
	/// <summary>The same, with its fields left for the caller to link before Fill.</summary>
	public static T Screen<T>(string name, out GameObject prefab, params string[] buttons) where T : Component
	{
		prefab = Engine.MakePrefab(Obj(name));
		Buttons(prefab, buttons);
		return prefab.AddComponent<T>();
	}
}
