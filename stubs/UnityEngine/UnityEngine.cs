// A stand-in for the Unity engine, not the engine: only the members that the game's scripts and
// the console host call, each doing the plain work that they need.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour {
		public string name;
		public Transform transform = new Transform ();

		// Calls this component's method of that name with no arguments, as the engine calls Start,
		// Update and OnGUI and as the UI sends Click; an object without it is passed over.
		public void SendMessage (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, null);
		}
	}

	public class Transform { public Renderer renderer = new Renderer (); }
	public class Renderer { public Material material = new Material (); }
	public class Material { public Texture mainTexture; }
	// A blank placeholder: no pixels, only a name.
	public class Texture { public string name; }
	public struct Color { }
	public class GUISkin { public GUIStyle label = new GUIStyle (); }
	public class GUIStyle { public int fontSize; }

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
		public override string ToString () { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
	}

	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Stationary }
	public struct Touch { public TouchPhase phase; }

	// The keys held and the touches of the current frame, as the host sets them.
	public static class Input {
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static List<Touch> touches = new List<Touch> ();
		public static bool GetKey (KeyCode key) { return keys.Contains (key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}

	public static class Application {
		public static string loadedLevelName;
		// Set by Quit for the host to read; the process goes on.
		public static bool isQuitting;
		public static void LoadLevel (string name) { loadedLevelName = name; }
		public static void Quit () { isQuitting = true; }
	}

	public static class Screen { public static int width = 1020, height = 800; }

	// Each control prints one line: its kind, its rect and its text.
	public static class GUI {
		public static GUISkin skin;
		// The text of the button that the host pressed in this frame.
		public static string pressed;
		public static void Box (Rect position, string text) { Draw ("Box", position, text); }
		public static string TextField (Rect position, string text) { Draw ("TextField", position, text); return text; }
		public static void Label (Rect position, string text) { Draw ("Label", position, text + " fontSize " + skin.label.fontSize); }
		public static bool Button (Rect position, string text) { Draw ("Button", position, text); return text == pressed; }
		static void Draw (string kind, Rect position, string text) { Console.WriteLine (kind + " " + position + " " + text.Trim ()); }
	}

	// Ints kept by key in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { int value; ints.TryGetValue (key, out value); return value; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
