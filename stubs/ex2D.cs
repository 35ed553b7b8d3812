// Replacement for the ex2D plug-in's sprites, written from their callers here: exSprite (its colour)
// and exSpriteAnimation (a clip's frame shown, the default clip played, and the events the scene
// declares for a clip, since the clips are art that isn't here). Nothing is drawn: each is logged.
using UnityEngine;

public class exSpriteAnimClip {
	public string name;
}

public class exSprite : MonoBehaviour {
	Material tint;

	public Color color {
		get { return Tint ().color; }
		set { Tint ().color = value; }
	}

	Material Tint () { return tint ?? (tint = new Material (name)); }
}

public class exSpriteAnimation : MonoBehaviour {
	public exSpriteAnimClip defaultAnimation;
	/// <summary>Keyed by clip name: showing or playing the clip fires them.</summary>
	public readonly AnimationEvents events = new AnimationEvents ();

	public void SetFrame (string name, int index) {
		Engine.Print (this.name + ": shows " + name + " frame " + index);
		events.Fire (gameObject, name);
	}

	public void PlayDefault () {
		Engine.Print (name + ": plays " + defaultAnimation.name);
		events.Fire (gameObject, defaultAnimation.name);
	}
}
