// The start program's scenes: each sets up in code only the objects, components, tags, colliders,
// clips, animation events and public fields that the scene's scripts look for, as the Unity scene
// would. World units are screen pixels, with the origin at the centre of the screen.
using UnityEngine;

public static partial class Scenes {
	/// <summary>Empties the engine and builds the named scene; false for an unknown name.</summary>
	public static bool Build (string name) {
		Engine.Reset ();
		if (name == "title")
			Title ();
		else if (name == "washroom")
			Washroom ();
		else if (name == "laundry")
			Laundry ();
		else if (name == "bathroom")
			Bathroom ();
		else
			return false;
		return true;
	}

	static void Title () {
		MainCamera ();
		GameObject button = Make ("Button", 0, -200);
		button.AddComponent<TouchScale> ();
		Sound (button, "click");
		Box (button, 240, 100);
		GameObject title = Make ("Title", 0, 150);
		title.AddComponent<Tytle> ().Button = button;
		Sound (title, "title");
		Cues (title).Add (AnimationEvents.DefaultState, 0.5f, "PlaySound");
		GameObject hint = Make ("Hint", 300, -200);
		hint.AddComponent<Hint> ();
		Sound (hint, "hint");
		Cues (hint).Add (AnimationEvents.DefaultState, 2, "PlaySound");
		GameObject bird = Make ("Bird", -300, 250);
		bird.AddComponent<PlaySound> ();
		Sound (bird, "bird");
		Cues (bird).Add (AnimationEvents.DefaultState, 3, "Sounds");
	}

	static GameObject MainCamera () {
		GameObject camera = Make ("Main Camera", 0, 0, -100, "MainCamera");
		camera.AddComponent<Camera> ();
		return camera;
	}

	/// <summary>The camera of a room: its controller script, and the sound source the baby speaks through.</summary>
	static T MainCamera<T> () where T : Component, new () {
		GameObject camera = MainCamera ();
		camera.AddComponent<AudioSource> ();
		return camera.AddComponent<T> ();
	}

	static GameObject ReturnButton () {
		GameObject button = Make ("Button", 450, 320);
		button.AddComponent<ButtonReturn> ();
		button.AddComponent<TouchScale> ();
		Sound (button, "click");
		Box (button, 80, 80);
		return button;
	}

	static GameObject MakeHelper (float x, float y) {
		GameObject helper = Make ("Helper", x, y);
		helper.AddComponent<Helper> ();
		helper.AddComponent<Animator> ();
		return helper;
	}

	static GameObject Make (string name, float x, float y, float z = 0, string tag = "Untagged", GameObject parent = null) {
		GameObject g = new GameObject (name);
		g.tag = tag;
		g.transform.position = new Vector3 (x, y, z);
		if (parent)
			g.transform.parent = parent.transform;
		return g;
	}

	static void Box (GameObject g, float width, float height, bool trigger = false) {
		BoxCollider box = g.AddComponent<BoxCollider> ();
		box.size = new Vector3 (width, height, 1);
		box.isTrigger = trigger;
	}

	static void Sound (GameObject g, string clip, float length = 0.5f) {
		g.AddComponent<AudioSource> ().clip = Clip (clip, length);
	}

	static AudioClip Clip (string name, float length = 0.5f) {
		return new AudioClip (name, length);
	}

	/// <summary>An Animator, and the events its clips fire.</summary>
	static AnimationEvents Cues (GameObject g) {
		return g.AddComponent<Animator> ().events;
	}
}
