// Stand-in for Unity's UnityEngine, not Unity: sound, resources, the Animator and renderers. Nothing
// is heard or drawn: each sound played, Animator trigger or bool and colour change is logged.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class AudioClip : Object {
		public float length { get; private set; }

		/// <summary>Stand-in only: a scene makes its clips by name and length.</summary>
		public AudioClip (string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		float playedAt;
		bool playing;

		/// <summary>True from Play until Stop or the end of the clip.</summary>
		public bool isPlaying { get { return playing && clip != null && Time.time - playedAt < clip.length; } }

		public void Play () {
			playing = true;
			playedAt = Time.time;
			Engine.Print (name + ": play " + (clip == null ? "nothing" : clip.name));
		}

		public void Stop () {
			if (isPlaying)
				Engine.Print (name + ": stop " + clip.name);
			playing = false;
		}

		/// <summary>Plays the clip from an object of its own, which goes when the clip ends.</summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			GameObject shot = new GameObject ("One shot audio");
			shot.transform.position = position;
			AudioSource source = shot.AddComponent<AudioSource> ();
			source.clip = clip;
			source.Play ();
			Destroy (shot, clip.length);
		}
	}

	/// <summary>Loads from the Resources folder beside the program: a .wav sound or a .prefab.</summary>
	public static class Resources {
		public static Object Load (string path) {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName (path);
			if (File.Exists (file + ".wav")) {
				byte[] wav = File.ReadAllBytes (file + ".wav");
				return new AudioClip (name, (wav.Length - 44) / (float)BitConverter.ToInt32 (wav, 28));
			}
			if (File.Exists (file + ".prefab"))
				return new GameObject (name, false);
			return null;
		}
	}

	public class Animator : Behaviour {
		/// <summary>Stand-in only: the clips are art that isn't here, so the scene declares their events.</summary>
		public readonly AnimationEvents events = new AnimationEvents ();

		/// <summary>The default state starts with the object.</summary>
		void Start () { events.Fire (gameObject, AnimationEvents.DefaultState); }

		public void SetTrigger (string name) {
			Engine.Print (this.name + ": Animator trigger " + name);
			events.Fire (gameObject, name);
		}

		public void SetBool (string name, bool value) {
			Engine.Print (this.name + ": Animator " + name + " = " + value.ToString ().ToLower ());
			if (value)
				events.Fire (gameObject, name);
		}
	}

	/// <summary>
	/// Stand-in only: for an Animator parameter, its default state or an ex2D clip (the key), which
	/// method of the object's scripts an animation calls by name, and after how long.
	/// </summary>
	public class AnimationEvents {
		public const string DefaultState = "";
		readonly List<Tuple<string, float, string>> declared = new List<Tuple<string, float, string>> ();

		public AnimationEvents Add (string key, float seconds, string method) {
			declared.Add (Tuple.Create (key, seconds, method));
			return this;
		}

		public void Fire (GameObject target, string key) {
			foreach (Tuple<string, float, string> e in declared)
				if (e.Item1 == key)
					Engine.Call (target, e.Item3, e.Item2);
		}
	}

	public class Material {
		readonly string owner;
		Color materialColor = Color.white;

		internal Material (string owner) { this.owner = owner; }

		public Color color {
			get { return materialColor; }
			set {
				materialColor = value;
				Engine.Print (owner + ": alpha " + value.a.ToString ("0.00"));
			}
		}
	}

	public class Renderer : Component {
		Material shared;

		public Material material { get { return shared ?? (shared = new Material (name)); } }
	}

	public class SpriteRenderer : Renderer {
		public Color color { get { return material.color; } set { material.color = value; } }
	}
}
