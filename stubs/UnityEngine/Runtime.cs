// Stand-in for the Unity engine's services (namespace UnityEngine): time, screen, input that the
// host sets for a frame, immediate-mode GUI that keeps what was drawn, PlayerPrefs kept in a file,
// scene loading as a request to the host, and the attributes the scripts carry.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Time {
		public static float time;
		public static float deltaTime = 1f / 60;
	}

	/// <summary>Set by the host.</summary>
	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public enum KeyCode { Escape, P, Q, R, T, Y }
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch {
		public Vector2 position;
		public int fingerId;
		public TouchPhase phase;
	}

	/// <summary>What the host pressed, clicked, touched or moved for the next frame.</summary>
	public static class Input {
		static readonly List<KeyCode> keys = new List<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly List<Touch> held = new List<Touch>();
		static bool mouseDown;
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static float GetAxis(string name) {
			float value;
			return axes.TryGetValue(name, out value) ? value : 0;
		}
		public static Touch[] touches { get { return held.ToArray(); } }

		public static void PressKey(KeyCode key) { keys.Add(key); }
		public static void SetAxis(string name, float value) { axes[name] = value; }

		/// <summary>The left button goes down at that point, y up from the bottom.</summary>
		public static void Click(float x, float y) {
			mouseDown = true;
			mousePosition = new Vector3(x, y, 0);
		}

		/// <summary>The finger touches down at, or moves to, that point and stays down.</summary>
		public static void SetTouch(int fingerId, float x, float y) {
			int i = held.FindIndex(t => t.fingerId == fingerId);
			Vector2 p = new Vector2(x, y);
			if (i < 0) {
				held.Add(new Touch { fingerId = fingerId, position = p, phase = TouchPhase.Began });
			} else {
				held[i] = new Touch { fingerId = fingerId, position = p, phase = TouchPhase.Moved };
			}
		}

		public static void Lift(int fingerId) {
			int i = held.FindIndex(t => t.fingerId == fingerId);
			if (i >= 0) held[i] = new Touch { fingerId = fingerId, position = held[i].position, phase = TouchPhase.Ended };
		}

		internal static void EndFrame() {
			keys.Clear();
			axes.Clear();
			mouseDown = false;
			held.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < held.Count; i++) {
				held[i] = new Touch { fingerId = held[i].fingerId, position = held[i].position, phase = TouchPhase.Stationary };
			}
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return string.Format("({0:F0}, {1:F0}, {2:F0}, {3:F0})", x, y, width, height); }
	}

	public sealed class GUIStyle {
		public static readonly GUIStyle none = new GUIStyle();
	}

	/// <summary>Keeps what this frame's OnGUI drew, in order, for the host to show.</summary>
	public static class GUI {
		public static readonly List<string> drawn = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(text); }
		public static void DrawTexture(Rect position, Texture image) { drawn.Add(image.name); }

		/// <summary>True when the left button went down inside it this frame (GUI y counts down from the top).</summary>
		public static bool Button(Rect position, string text, GUIStyle style) {
			drawn.Add("button " + position + " " + text);
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image.name, style); }
	}

	/// <summary>Kept in a file, so the values last between runs.</summary>
	public static class PlayerPrefs {
		public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game-prefs.txt");
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int>();
					foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0]) {
						int tab = line.LastIndexOf('\t');
						values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
					}
				}
				return values;
			}
		}

		public static int GetInt(string key) {
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in Values) {
				lines.Add(kv.Key + "\t" + kv.Value);
			}
			File.WriteAllLines(path, lines);
		}

		public static void DeleteAll() {
			values = new Dictionary<string, int>();
			Save();
		}
	}

	public static class Application {
		/// <summary>The scene last asked for, for the host to load.</summary>
		public static string requestedLevel;

		public static void LoadLevel(string name) { requestedLevel = name; }
	}

	public sealed class HideInInspector : Attribute { }
	public sealed class SerializeField : Attribute { }
	public sealed class ExecuteInEditMode : Attribute { }
	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) { }
	}
}
