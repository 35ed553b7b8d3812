// The washroom scene: the baby (Role) with its hands, teeth, face and eyes, the tap and basin, the
// soap, the towel, the tooth brush and paste, the helper and the return button.
using UnityEngine;

public static partial class Scenes {
	static void Washroom () {
		FellowController fellow = MainCamera<FellowController> ();
		fellow.Role = Role ();
		// Found by the child name "Bubble", so Role must be built first and that child must keep
		// its name.
		fellow.Tap = Tap (fellow.Role.transform.FindChild ("Bubble").gameObject);
		fellow.HelperObject = MakeHelper (-450, 250);
		fellow.Button = ReturnButton ();
		// Drag returns the piece, so Soap is added to the same object.
		Drag (Make ("Soap", -350, -250, -5, "Soap"), 100, 60).AddComponent<Soap> ().audioClip = Clip ("lather");
		Drag (Make ("Towel", -350, -50, -5, "Towel"), 120, 80);
		ToothBrush ();
	}

	static GameObject Role () {
		GameObject role = Make ("Role", 0, 0);
		RoleState state = role.AddComponent<RoleState> ();
		role.AddComponent<Animator> ();
		GameObject bubble = Make ("Bubble", -100, -150, 0, parent: role);
		bubble.AddComponent<BubbleOnHand> ();
		Box (bubble, 150, 100, true);
		for (int i = 1; i <= 3; i++)
			Make ("Bubble" + i, -140 + 40 * i, -150, -1, parent: bubble);
		// No collider of its own: the soap's rubs are counted once, on the Bubble trigger.
		state.DirtyOnHand = Make ("DirtyOnHand", -100, -150, 0, parent: role);
		state.DirtyOnHand.AddComponent<DirtyOnHand> ().Bubble = bubble;
		// The field is TeethDirty but the object's name is "DirtyOnTeeth", the name the tests look
		// up.
		state.TeethDirty = Make ("DirtyOnTeeth", 0, 60, 0, parent: role);
		state.TeethDirty.AddComponent<Teeth> ();
		state.TeethDirty.AddComponent<SpriteRenderer> ();
		Sound (state.TeethDirty, "brushing");
		Box (state.TeethDirty, 120, 40, true);
		// Hidden until the brush reaches the mouth.
		state.TeethDirty.SetActive (false);
		GameObject face = Make ("DirtyOnFace", 0, 120, 0, parent: role);
		face.AddComponent<DirtyOnFace> ();
		face.AddComponent<exSprite> ();
		Sound (face, "wipe");
		Box (face, 200, 80, true);
		state.Eyes = Make ("Eyes", 0, 150, -1, parent: role);
		state.Eyes.AddComponent<EyesAnim> ();
		state.Eyes.AddComponent<Animator> ();
		return role;
	}

	static GameObject Tap (GameObject bubble) {
		GameObject tap = Make ("Tap", 350, 100);
		Tap script = tap.AddComponent<Tap> ();
		Cues (tap).Add ("TurnOn", 0.3f, "PlaySound");
		Sound (tap, "tap_water");
		Box (tap, 100, 100);
		script.Bubble = bubble;
		script.turningAudioClip = Clip ("turn");
		script.Water = Make ("Water", 350, 0);
		script.Water.AddComponent<Water> ();
		script.Water.AddComponent<Animator> ();
		Sound (script.Water, "stream", 60);
		script.WaterOnLavabo = Make ("WaterOnLavabo", 350, -100);
		// Zero width, so the basin starts out empty; the tests see it grow to at least 1 and then
		// shrink below 0 as it drains.
		script.WaterOnLavabo.transform.localScale = new Vector3 (0, 1, 1);
		Sound (script.WaterOnLavabo, "drain");
		return tap;
	}

	static void ToothBrush () {
		GameObject brush = Make ("TeethBrush", 350, -280, -5, "TeethBrush");
		TeethBrush script = brush.AddComponent<TeethBrush> ();
		brush.AddComponent<exSpriteAnimation> ();
		// At 1 s into TurnOn, YouCanMoveback is called.
		Cues (brush).Add ("TurnOn", 1, "YouCanMoveback");
		Sound (brush, "pick");
		Box (brush, 160, 40);
		Make ("Pos", 350, -250, -5, parent: brush);
		script.ToothPaste = Make ("ToothPaste", 350, -270, -6, parent: brush);
		script.brushHear = Make ("brushHear", 350, -280, -6, parent: brush);
		script.smearPaste = Clip ("smear");
		GameObject paste = Make ("ToothPasteVessel", 150, -300, -5);
		paste.AddComponent<TeethPaste> ();
		// At 0.1 s into the squeeze clip, Sound is called.
		paste.AddComponent<exSpriteAnimation> ().events.Add ("ToothPasteVessel", 0.1f, "Sound");
		Sound (paste, "squeeze");
		Box (paste, 120, 50);
	}

	/// <summary>A piece the finger drags: DragAble, its pick-up sound and its collider.</summary>
	static GameObject Drag (GameObject piece, float width, float height) {
		piece.AddComponent<DragAble> ();
		Sound (piece, "pick");
		Box (piece, width, height);
		return piece;
	}
}
