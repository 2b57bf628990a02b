// Stand-in for the Unity engine's components (namespace UnityEngine) that the game's scripts use:
// animation and sound keep time by clip lengths; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine {

	public enum WrapMode { Default, Once, Loop }
	public enum QueueMode { CompleteOthers, PlayNow }

	public sealed class AnimationState {
		public string name;
		public float length;
		public WrapMode wrapMode;
	}

	/// <summary>Plays one clip at a time; a clip that doesn't loop ends after its length.</summary>
	public sealed class Animation : Behaviour {
		Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		Queue<AnimationState> queued = new Queue<AnimationState>();
		AnimationState playing;
		float startedAt;

		/// <summary>The scene's part: a clip of that name and length.</summary>
		public void AddClip(string name, float length) {
			clips[name] = new AnimationState { name = name, length = length };
		}

		public AnimationState this[string name] { get { return clips[name]; } }

		/// <summary>Plays the first clip now.</summary>
		public void Play() {
			foreach (AnimationState s in clips.Values) {
				PlayQueued(s.name, QueueMode.PlayNow);
				return;
			}
		}

		/// <summary>PlayNow stops the rest and plays it now; CompleteOthers plays it when what plays has ended.</summary>
		public void PlayQueued(string name, QueueMode mode = QueueMode.CompleteOthers) {
			if (mode == QueueMode.PlayNow) Stop();
			if (isPlaying) {
				queued.Enqueue(clips[name]);
			} else {
				playing = clips[name];
				startedAt = Time.time;
			}
		}

		public void Stop() {
			playing = null;
			queued.Clear();
		}

		public bool isPlaying { get { Advance(); return playing != null; } }

		public bool IsPlaying(string name) { return isPlaying && playing.name == name; }

		// A looping clip plays until it is stopped, so what waits behind it waits.
		void Advance() {
			while (playing != null && playing.length > 0 && Time.time >= startedAt + playing.length) {
				startedAt += playing.length;
				if (playing.wrapMode != WrapMode.Loop) {
					playing = queued.Count > 0 ? queued.Dequeue() : null;
				}
			}
		}

		internal override Component Copy() {
			Animation copy = (Animation)base.Copy();
			copy.clips = new Dictionary<string, AnimationState>();
			foreach (AnimationState s in clips.Values) {
				copy.AddClip(s.name, s.length);
			}
			copy.queued = new Queue<AnimationState>();
			copy.playing = null;
			return copy;
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public sealed class AudioSource : Behaviour {
		public AudioClip clip;
		AudioClip played;
		float startedAt;

		public void Play() {
			played = clip;
			startedAt = Time.time;
		}

		/// <summary>Until the clip's length has passed.</summary>
		public bool isPlaying { get { return played != null && Time.time < startedAt + played.length; } }
	}

	public sealed class ParticleSystem : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public sealed class Light : Behaviour { }
	public sealed class Animator : Behaviour { }

	public sealed class Rigidbody : Component {
		public bool freezeRotation;
	}

	public struct Bounds {
		public Vector3 size;
	}

	/// <summary>Its bounds are set by the scene.</summary>
	public sealed class Collider : Component {
		public Bounds bounds;
	}

	public sealed class Collision {
		public readonly GameObject gameObject;
		public Collision(GameObject other) { gameObject = other; }
	}

	public sealed class Camera : Behaviour {
		public float orthographicSize = 5;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				GameObject go = Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		/// <summary>Orthographic, looking along z: the screen's middle is the camera's place.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float unit = orthographicSize * 2 / Screen.height;
			return transform.position + new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}
	}

	public sealed class GUIText : Behaviour {
		public string text;
	}

	public class Texture : Object { }

	/// <summary>Keeps what was last blitted into it, and with which material.</summary>
	public sealed class RenderTexture : Texture {
		public Texture blitSource;
		public Material blitMaterial;
	}

	public sealed class Shader : Object { }

	/// <summary>Made from a shader; holds the values handed to it by name.</summary>
	public sealed class Material : Object {
		public readonly Shader shader;
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public Material(Shader shader) { this.shader = shader; }

		public void SetFloat(string name, float value) { values[name] = value; }
		public float GetFloat(string name) { return (float)values[name]; }
		public void SetVector(string name, Vector3 value) { values[name] = value; }
		public Vector3 GetVector(string name) { return (Vector3)values[name]; }
	}

	public static class Graphics {
		public static void Blit(RenderTexture source, RenderTexture destination, Material material) {
			destination.blitSource = source;
			destination.blitMaterial = material;
		}
	}
}
