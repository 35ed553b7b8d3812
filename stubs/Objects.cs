// Stand-in for Unity's UnityEngine, not Unity: the scene's objects (Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform) as plain C#, run by the frame loop in Engine.cs. Only the
// members the game, the start program and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Destroyed at the end of the frame, as in Unity.</summary>
		public static void Destroy (Object obj) { Engine.DestroyAtEndOfFrame (obj); }

		public static void Destroy (Object obj, float t) { Engine.Later (t, () => Engine.DestroyAtEndOfFrame (obj)); }

		/// <summary>Copies a GameObject (the game only instantiates empty prefabs) into the scene.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			if (original == null)
				throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Print ("Instantiate " + copy.name + " at " + position);
			return copy;
		}

		/// <summary>A destroyed object equals null, as in Unity.</summary>
		public static bool operator == (Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object obj) { return obj != null; }

		public override bool Equals (object other) { return other is Object o && this == o; }

		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) : this (name, true) { }

		/// <summary>A loaded prefab is an asset, not part of the scene.</summary>
		internal GameObject (string name, bool inScene) {
			this.name = name;
			transform = AddComponent<Transform> ();
			if (inScene)
				Engine.objects.Add (this);
		}

		/// <summary>An active object of the scene by name.</summary>
		public static GameObject Find (string name) {
			foreach (GameObject o in Engine.objects)
				if (o.name == name && o.activeInHierarchy)
					return o;
			return null;
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			if (active != value)
				Engine.Print (name + ": SetActive(" + value.ToString ().ToLower () + ")");
			active = value;
		}

		/// <summary>The first live component assignable to T.</summary>
		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T found && !c.destroyed)
					return found;
			return null;
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public Collider collider { get { return GetComponent<Collider> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	/// <summary>What the frame loop runs: Start once, then Update each frame while active.</summary>
	public class Behaviour : Component {
		internal bool started;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>Calls the method of that name on this script, private too, unless it is destroyed.</summary>
		public void Invoke (string methodName, float time) { Engine.Invoke (this, methodName, time); }
	}

	/// <summary>
	/// World position, rotation and scale; children keep their offset when their parent moves.
	/// </summary>
	public class Transform : Component, IEnumerable {
		Vector3 worldPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Quaternion rotation { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 position {
			get { return worldPosition; }
			set {
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children)
					child.position += delta;
			}
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				if ((object)parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if ((object)value != null)
					value.children.Add (this);
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		/// <summary>A direct child, active or not.</summary>
		public Transform FindChild (string name) {
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}

		public void Translate (Vector3 translation) { position += translation; }

		public IEnumerator GetEnumerator () { return new List<Transform> (children).GetEnumerator (); }
	}
}
