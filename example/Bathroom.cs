// The bathroom scene: the baby with its head and arms, three dirty body parts, the bath ball, the
// cream, a cover, the helper and the return button.
using UnityEngine;

public static partial class Scenes {
	static void Bathroom () {
		// The tests map a screen point to world by subtracting (512, 384), so the ball at (0,
		// -300) is tapped at screen (512, 84).
		FellowControllerOfBathRoom fellow = MainCamera<FellowControllerOfBathRoom> ();
		fellow.Baby = Make ("Baby", 0, 100);
		Baby baby = fellow.Baby.AddComponent<Baby> ();
		fellow.Baby.AddComponent<Animator> ();
		// Head and arms are children of Baby, and a tap on each fires a Baby Animator trigger (H,
		// L or R).
		baby.Head = Limb ("Head", 0, 300, 160, 100, fellow.Baby);
		baby.LeftArm = Limb ("LeftArm", -250, 200, 80, 120, fellow.Baby);
		baby.RightArm = Limb ("RightArm", 250, 200, 80, 120, fellow.Baby);
		GameObject ball = Make ("BathBall", 0, -300, -5, "BathBall");
		ball.AddComponent<BathBall> ();
		ball.AddComponent<exSpriteAnimation> ();
		Sound (ball, "ball");
		Box (ball, 200, 200);
		// The order here is the order the tests rub them in: belly, left leg, right leg.
		fellow.Parts = new [] {
			Part ("Belly", 0, 160, 200, 150, ball, fellow.Baby),
			Part ("LeftLeg", -250, -150, 120, 150, ball, fellow.Baby),
			Part ("RightLeg", 250, -150, 120, 150, ball, fellow.Baby)
		};
		Cream ();
		GameObject cover = Make ("Cover", -400, 300, -2);
		cover.AddComponent<CoverTouch> ();
		Sound (cover, "cover");
		Box (cover, 150, 100);
		fellow.HelperObject = MakeHelper (-450, -300);
		fellow.Button = ReturnButton ();
	}

	static GameObject Limb (string name, float x, float y, float width, float height, GameObject baby) {
		GameObject limb = Make (name, x, y, -1, parent: baby);
		Box (limb, width, height);
		return limb;
	}

	/// <summary>A body part with hidden bubbles, and its dirt beside it, which the ball fades.</summary>
	static GameObject Part (string name, float x, float y, float width, float height, GameObject ball, GameObject baby) {
		GameObject part = Make (name, x, y, 0, parent: baby);
		// Dirty is a sibling under Baby, not a child of the part, so it can be destroyed while the
		// part stays.
		part.AddComponent<BubbleClass> ().Dirty = Make (name + "Dirty", x, y, 0, parent: baby);
		Box (part, width, height, true);
		// Numbered from 1, so the last bubble is "<name>Bubble3", the one the tests check.
		for (int i = 1; i <= 3; i++)
			Make (name + "Bubble" + i, x, y, -1, parent: part);
		GameObject dirt = part.GetComponent<BubbleClass> ().Dirty;
		// Only the ball is set as the tool that fades this dirt.
		dirt.AddComponent<Dirty> ().tool = ball;
		dirt.AddComponent<Renderer> ();
		Box (dirt, width, height, true);
		return part;
	}

	static void Cream () {
		GameObject cream = Make ("BathCream", 400, -250, -5);
		cream.AddComponent<BathCream> ().click = Clip ("click");
		exSpriteAnimation rub = cream.AddComponent<exSpriteAnimation> ();
		rub.defaultAnimation = new exSpriteAnimClip { name = "BathCream" };
		// At time 1 of the BathCream clip, Finish is called.
		rub.events.Add ("BathCream", 1, "Finish");
		Sound (cream, "rub");
		Box (cream, 150, 150, true);
	}
}
