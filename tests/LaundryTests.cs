/*
 * Plays the laundry scene through Player: the garments are dragged into the washer, the powder is
 * held, the wash runs, then the garments go to the tub and are hung on four spots. Wash and
 * IntoTheTub are the shared steps. Hanging only works once all four garments are in the tub, which
 * two tests check from the failing side. Asserts count log lines or read transforms found by name.
 */
using UnityEngine;
using Xunit;

public class LaundryTests {
	/// <summary>
	/// Screen x of the four garments, all at y 84; each is dragged to the washer at 312, 384.
	/// </summary>
	static readonly int[] clothX = { 112, 242, 372, 502 };

	/// <summary>The four garments into the washer, the powder, the power button, the wash.</summary>
	static void Wash () {
		Player.Start ("laundry");
		foreach (int x in clothX)
			Player.Play ("down " + x + " 84", "move 312 384", "up");
		// The press on 312, 584 is held 0.5 s to pour powder; then the power button at 192, 584 is
		// tapped and 4 s pass for the wash to end.
		Player.Play ("down 312 584", "wait 0.5", "up", "wait 0.6", "down 192 584", "up", "wait 4");
	}

	static void IntoTheTub (int garments) {
		for (int i = 0; i < garments; i++)
			Player.Play ("down 312 384", "move 762 334", "up");
	}

	[Fact]
	public void WashTheClothesAndHangThemToDry () {
		Wash ();
		Assert.Equal (1, Player.Count ("Cloth4: shows Cloth4 frame 1"));
		Assert.Equal (4, Player.Count ("play put_on"));
		Assert.Equal (1, Player.Count ("PowderBox: play close"));
		Assert.Equal (1, Player.Count ("PowerButton: SetActive(true)"));
		Assert.Equal (1, Player.Count ("Timer: play timer"));
		Assert.Equal (1, Player.Count ("Washer: stop washing"));
		Assert.Equal (1, Player.Count ("Washer: Animator trigger Open"));
		IntoTheTub (4);
		Assert.Equal (1, Player.Count ("Cloth4: shows Cloth4 frame 2"));
		Player.Play ("wait 1.2");
		// After 1.2 s the scene has moved down to y -250 and the helper sits at -127, both
		// compared to three decimals.
		Assert.Equal (-250f, GameObject.Find ("Scene").transform.position.y, 3);
		Assert.Equal (-127f, GameObject.Find ("Helper").transform.position.y, 3);
		int[] spotX = { 137, 387, 637, 887 };
		for (int i = 0; i < 4; i++) {
			Player.Play ("down 762 84", "move " + spotX [i] + " 634");
			// Garments leave the tub in reverse order, Cloth4 first; frame 3 may be logged on more
			// than one frame of the drag, so the test asks only for at least one.
			Assert.True (Player.Count ("Cloth" + (4 - i) + ": shows Cloth" + (4 - i) + " frame 3") > 0);
			Assert.Equal (1, Player.Count ("Page" + (i + 1) + ": punch scale to (1.2, 1.2, 1) in 1 s"));
			Player.Play ("up");
			Assert.Equal (1, Player.Count ("Cloth" + (4 - i) + ": shows Cloth" + (4 - i) + " frame 4"));
		}
		Assert.Equal (1, Player.Count ("Helper: move to (420, 250, 0) in 1 s"));
		Assert.Equal (1, Player.Count ("Main Camera: play wow"));
		Player.Play ("wait 0.3");
		Assert.Equal (1, Player.Count ("Button: scale to (1.2, 1.2, 1.2) in 0.5 s"));
		Player.Play ("down 762 84", "up");
		// No logged line may mention an Exception after the last tap on the button's spot.
		Assert.DoesNotContain (Engine.Log, line => line.Contains ("Exception"));
	}

	[Fact]
	public void PowderStopsAtTwentyAndOnlyOnceTheWasherIsFull () {
		Player.Start ("laundry");
		Transform powder = GameObject.Find ("Powder").transform;
		foreach (int x in clothX) {
			Player.Play ("down 312 584", "wait 0.2", "up");
			// A 0.2 s hold before the washer is full leaves the powder at y 190 every time.
			Assert.Equal (190f, powder.position.y, 3);
			Player.Play ("down " + x + " 84", "move 312 384", "up");
		}
		// Once all four garments are in, a 1 s hold stops the powder at 210, twenty above, and the
		// box closes once.
		Player.Play ("down 312 584", "wait 1", "up");
		Assert.Equal (210f, powder.position.y, 3);
		Assert.Equal (1, Player.Count ("PowderBox: play close"));
	}

	[Fact]
	public void GarmentDroppedOffTheWasherStaysWhereItIsDropped () {
		Player.Start ("laundry");
		// Dropped at 600, 400, the garment is picked up there again and only then carried to the
		// washer.
		Player.Play ("down 112 84", "move 600 400", "up", "down 600 400", "move 312 384", "up");
		Assert.Equal (1, Player.Count ("Cloth1: shows Cloth1 frame 1"));
	}

	[Fact]
	public void TubHandsOutFromTheTopOnlyOnceAllFourAreIn () {
		Wash ();
		IntoTheTub (3);
		// With three garments in, a tap on the tub hands nothing out.
		Player.Play ("down 762 334", "up");
		Assert.Equal (0, Player.Count ("PageController: play page"));
		IntoTheTub (1);
		Player.Play ("wait 1.2", "down 762 84", "up");
		Assert.True (Player.Count ("Cloth4: shows Cloth4 frame 3") > 0);
		Assert.Equal (0, Player.Count ("Cloth3: shows Cloth3 frame 3"));
	}

	[Fact]
	public void GarmentDroppedOnASpotThatIsNotLitStaysInHand () {
		Wash ();
		IntoTheTub (4);
		// 387 is the second spot; only the first, 137, is lit for Cloth4, so the garment stays in
		// hand and can be dragged on.
		Player.Play ("wait 1.2", "down 762 84", "move 387 634", "up");
		Assert.Equal (0, Player.Count ("Cloth4: shows Cloth4 frame 4"));
		Player.Play ("down 387 634", "move 137 634", "up");
		Assert.Equal (1, Player.Count ("Cloth4: shows Cloth4 frame 4"));
	}
}
