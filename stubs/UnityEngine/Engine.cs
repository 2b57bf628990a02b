// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here: the scene, its
// objects and components, and a frame loop that calls the scripts as the engine does. No physics,
// raycasts, renderer or sound: the host delivers collisions and clicks on objects by SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>False when null or destroyed.</summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		/// <summary>Copies a GameObject with its components and children, named name(Clone).</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes a GameObject and its children out of the scene.</summary>
		public static void Destroy(Object o) {
			GameObject go = (GameObject)o;
			foreach (Transform child in go.transform.children.ToArray()) {
				Destroy(child.gameObject);
			}
			go.destroyed = true;
			foreach (Component c in go.components) {
				c.destroyed = true;
			}
			Engine.objects.Remove(go);
		}

		/// <summary>The components of that type on active objects.</summary>
		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.objects) {
				if (go.activeInHierarchy) {
					found.AddRange(go.components.FindAll(type.IsInstanceOfType));
				}
			}
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		/// <summary>A new object in the scene, with its Transform.</summary>
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T) return (T)(object)c;
			}
			return default(T);
		}

		/// <summary>The first component whose class has that name.</summary>
		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		/// <summary>An active object of that name.</summary>
		public static GameObject Find(string name) {
			return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		public void SetActive(bool value) { active = value; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		/// <summary>Calls the method of that name, with these arguments, on each of its scripts.</summary>
		public void SendMessage(string method, params object[] args) {
			foreach (MonoBehaviour b in components.FindAll(c => c is MonoBehaviour).ToArray()) {
				b.Call(method, args);
			}
		}

		internal GameObject Copy(Transform parent) {
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.active = active;
			if (parent != null) copy.transform.SetParent(parent);
			foreach (Component c in components) {
				if (c is Transform) continue;
				Component cc = c.Copy();
				cc.gameObject = copy;
				copy.components.Add(cc);
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Copy(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		class Routine {
			public string name;
			public IEnumerator steps;
			public float resumeAt;
			public int steppedInFrame;
			public bool done;
		}

		internal bool started;
		List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static MethodInfo Method(Type type, string name, int arguments) {
			string key = type.FullName + "." + name + "/" + arguments;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType) {
				m = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
					mi => mi.Name == name && mi.GetParameters().Length == arguments);
			}
			return methods[key] = m;
		}

		/// <summary>Runs the script's method of that name if it has one, as the engine's messages do.</summary>
		internal object Call(string name, params object[] args) {
			MethodInfo m = Method(GetType(), name, args.Length);
			return m == null ? null : m.Invoke(this, args);
		}

		/// <summary>Starts the method of that name as a coroutine; it runs up to its first yield now.</summary>
		public void StartCoroutine(string methodName, object value = null) {
			IEnumerator steps = (IEnumerator)(value == null ? Call(methodName) : Call(methodName, value));
			Routine r = new Routine { name = methodName, steps = steps };
			routines.Add(r);
			Step(r);
		}

		public void StopCoroutine(string methodName) {
			foreach (Routine r in routines.FindAll(r => r.name == methodName)) {
				r.done = true;
				routines.Remove(r);
			}
		}

		void Step(Routine r) {
			r.steppedInFrame = Engine.frameCount;
			if (!r.steps.MoveNext()) {
				r.done = true;
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}

		/// <summary>Resumes what waits for this frame: a yield of null waits one frame.</summary>
		internal void StepRoutines() {
			foreach (Routine r in routines.ToArray()) {
				if (!r.done && r.steppedInFrame < Engine.frameCount && Time.time >= r.resumeAt) Step(r);
			}
		}

		internal override Component Copy() {
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			copy.routines = new List<Routine>();
			return copy;
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Place and turn, kept in world space: a child does not move with its parent.</summary>
	public sealed class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform>();

		public void SetParent(Transform p) {
			parent = p;
			p.children.Add(this);
		}

		public Vector3 localEulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public Transform FindChild(string name) { return children.Find(c => c.gameObject.name == name); }

		internal override Component Copy() {
			throw new InvalidOperationException("a GameObject copies its Transform itself");
		}
	}

	/// <summary>The host's side of the engine: the scene's objects and the frame loop.</summary>
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frameCount;

		/// <summary>Drops every object, as loading another scene does.</summary>
		public static void ClearScene() {
			foreach (GameObject go in objects.ToArray()) {
				Object.Destroy(go);
			}
		}

		/// <summary>
		/// One frame: time moves on by Time.deltaTime; each enabled script of an active object gets
		/// Start once before its first Update, then Update; coroutines step; then OnGUI. The input
		/// that the host set for the frame is cleared after it.
		/// </summary>
		public static void Frame() {
			frameCount++;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = StartScripts();
			foreach (MonoBehaviour b in scripts) {
				if (Running(b) && b.started) b.Call("Update");
			}
			foreach (MonoBehaviour b in scripts) {
				if (b.gameObject.activeInHierarchy) b.StepRoutines();
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in scripts) {
				if (Running(b) && b.started) b.Call("OnGUI");
			}
			Input.EndFrame();
		}

		/// <summary>
		/// Start to each enabled script of an active object that has not had it yet, as a frame gives it
		/// before anything else; returns the scene's scripts.
		/// </summary>
		public static List<MonoBehaviour> StartScripts() {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
				}
			}
			foreach (MonoBehaviour b in scripts) {
				if (Running(b) && !b.started) {
					b.started = true;
					b.Call("Start");
				}
			}
			return scripts;
		}

		static bool Running(MonoBehaviour b) {
			return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
		}
	}
}
