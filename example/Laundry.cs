// The laundry scene: four garments, the washer with its powder box, timer and power button, the tub,
// and the drying spots above the screen, which come into view when the Scene slides down.
using UnityEngine;

public static partial class Scenes {
	static void Laundry () {
		FellowControllerOfWasher fellow = MainCamera<FellowControllerOfWasher> ();
		fellow.wow = Clip ("wow");
		fellow.Scene = Make ("Scene", 0, 0);
		fellow.Washer = Washer (fellow.Scene);
		// "Vessal" is the sprite name as it stands; the tests call this the tub, at screen (762,
		// 334).
		GameObject vessel = Make ("Vessel", 250, -50, 0, "Vessal", fellow.Scene);
		vessel.AddComponent<Vessel> ();
		Box (vessel, 250, 150);
		GameObject[] pages = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Children of Scene at y 500, above the screen's top edge at 384; once Scene is at
			// -250 they sit at 250, screen y 634. Example: Page1 at x -375 is screen x 137.
			pages [i] = Make ("Page" + (i + 1), -375 + 250 * i, 500, 0, "Page", fellow.Scene);
			pages [i].AddComponent<Page> ();
			Box (pages [i], 200, 150);
		}
		// Not under Scene, so it does not slide down with the pages.
		fellow.PageController = Make ("PageController", 0, 0);
		fellow.PageController.AddComponent<PagerController> ().Pages = pages;
		Sound (fellow.PageController, "page");
		for (int i = 0; i < 4; i++)
			Cloth ("Cloth" + (i + 1), -400 + 130 * i, -300);
		fellow.Helper = MakeHelper (420, 250);
		fellow.Button = ReturnButton ();
	}

	static GameObject Washer (GameObject scene) {
		GameObject washer = Make ("Washer", -200, 0, 0, "Washer", scene);
		washer.AddComponent<Washer> ();
		washer.AddComponent<Animator> ();
		Sound (washer, "washing", 60);
		Box (washer, 300, 300);
		GameObject powderBox = Make ("PowderBox", -200, 200, 0, parent: washer);
		powderBox.AddComponent<PowderBox> ();
		Sound (powderBox, "close");
		Box (powderBox, 100, 60);
		Make ("Powder", -200, 190, 0, parent: powderBox);
		Make ("Open", -200, 200, 0, parent: powderBox);
		// Starts hidden; "Open" and "Powder" start shown.
		Make ("Close", -200, 200, 0, parent: powderBox).SetActive (false);
		GameObject timer = Make ("Timer", -100, 200, 0, parent: washer);
		timer.AddComponent<Timer> ();
		// Sound at 0 s, Finish at 3 s, OpenTheDoor at 3.5 s, which is why the tests wait 4 s after
		// the power button.
		Cues (timer).Add ("Wash", 0, "PlaySound").Add ("Wash", 3, "Finish").Add ("Wash", 3.5f, "OpenTheDoor");
		Sound (timer, "timer");
		GameObject power = Make ("PowerButton", -320, 200, 0, parent: washer);
		Box (power, 50, 50);
		// Hidden until the powder is in; the tests expect it to be shown exactly once.
		power.SetActive (false);
		return washer;
	}

	static void Cloth (string name, float x, float y) {
		GameObject cloth = Make (name, x, y, -5);
		cloth.AddComponent<ClothTouch> ().ClipPutOn = Clip ("put_on");
		// Each garment plays its own clip, named after it; the tests track frames 1 to 4 of it.
		cloth.AddComponent<exSpriteAnimation> ().defaultAnimation = new exSpriteAnimClip { name = name };
		Sound (cloth, "pick");
		Box (cloth, 100, 80);
	}
}
