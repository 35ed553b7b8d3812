/*
 * Plays the washroom scene through Player: soap on the hands, the tap and basin, the toothbrush
 * and paste, and the towel on the face. Each step is checked by counting log lines that end with a
 * text or by reading objects found by name. Rubs come from Player.Rub, one stroke every half
 * second and 60 units across. BubblesShown needs the Bubble object to exist, and WashHands checks
 * that it empties and then disappears.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WashroomTests {
	static int BubblesShown () {
		// Cast walks the direct children of Bubble; an active child is a bubble on show.
		return GameObject.Find ("Bubble").transform.Cast<Transform> ().Count (t => t.gameObject.activeSelf);
	}

	[Fact]
	public void WashHands () {
		Player.Start ("washroom");
		// The press picks up the soap and the move carries it onto the hands at 412, 234 with the
		// press still held.
		Player.Play ("down 162 134", "move 412 234");
		Assert.Equal (1, Player.Count ("Role: Animator WashHand = true"));
		Assert.Equal (1, Player.Count ("Main Camera: play O_Sprize"));
		// Three rubs show three bubbles; the fourth starts the tap and sends the soap off screen.
		Player.Rub (412, 234, 3);
		Assert.Equal (3, BubblesShown ());
		Player.Rub (412, 234, 1);
		Assert.Equal (1, Player.Count ("Tap: Animator trigger Tile"));
		Assert.Equal (1, Player.Count ("Soap: move to (1024, -150, -10) in 1 s"));
		Player.Play ("up", "wait 1", "down 862 484", "up");
		Assert.Equal (1, Player.Count ("Water: Animator trigger Short"));
		// 3 s after the short stream the bubbles are gone, one more second brings the star, and
		// 0.6 s later the Bubble object itself is gone.
		Player.Play ("wait 3");
		Assert.Empty (GameObject.Find ("Bubble").transform);
		Player.Play ("wait 1");
		Assert.Equal (1, Player.Count ("Instantiate Star(Clone) at (-100, -150, 0)"));
		Player.Play ("wait 0.6");
		Assert.Null (GameObject.Find ("Bubble"));
		Assert.Equal (1, Player.Count ("Water: Animator trigger Long"));
		Assert.Equal (1, Player.Count ("Tap: Animator trigger TurnOff"));
		Assert.Equal (1, Player.Count ("Helper: Animator trigger MoveOut"));
	}

	[Fact]
	public void SoapRubsCountOnlyHalfASecondAndFiftyUnitsApart () {
		Player.Start ("washroom");
		// After 0.5 s, a 30-unit stroke shows nothing; the next 30 units make 60 from the start
		// and show the first bubble.
		Player.Play ("down 162 134", "move 412 234", "wait 0.5", "move 442 234");
		Assert.Equal (0, BubblesShown ());
		Player.Play ("move 472 234");
		Assert.Equal (1, BubblesShown ());
		// Going straight back 60 units gives no bubble until half a second after the last one: 0.3
		// s is too soon, 0.6 s is enough.
		Player.Play ("move 412 234", "wait 0.3");
		Assert.Equal (1, BubblesShown ());
		Player.Play ("wait 0.3");
		Assert.Equal (2, BubblesShown ());
	}

	[Fact]
	public void TapFillsTheBasinAndDrainsItWithOneSound () {
		Player.Start ("washroom");
		Player.Play ("down 862 484", "up", "wait 0.5");
		Assert.Equal (1, Player.Count ("Tap: play turn"));
		Assert.Equal (1, Player.Count ("Tap: play tap_water"));
		Assert.Equal (1, Player.Count ("Water: Animator trigger Long"));
		Player.Play ("wait 3.5");
		Transform basin = GameObject.Find ("WaterOnLavabo").transform;
		// While the tap runs, the basin's x scale reaches at least 1; after the tap is off and 4 s
		// pass, it drops below 0 and the drain sound plays.
		Assert.True (basin.localScale.x >= 1);
		Player.Play ("down 862 484", "up");
		Assert.Equal (1, Player.Count ("Water: stop stream"));
		Assert.Equal (1, Player.Count ("Tap: Animator trigger TurnOff"));
		Player.Play ("wait 4");
		Assert.True (basin.localScale.x < 0);
		Assert.Equal (1, Player.Count ("WaterOnLavabo: play drain"));
	}

	[Fact]
	public void SoapTappedWhileTheTapRunsShortensTheStream () {
		Player.Start ("washroom");
		Player.Play ("down 862 484", "up", "down 162 134", "up");
		Assert.Equal (1, Player.Count ("Water: Animator trigger Short"));
	}

	[Fact]
	public void BrushTeeth () {
		Player.Start ("washroom");
		Player.Play ("down 862 104", "up", "wait 1");
		// Positions are compared as rounded strings, so small float drift still passes.
		Assert.Equal (new Vector3 (0, 0, -11).ToString (), GameObject.Find ("TeethBrush").transform.position.ToString ());
		Assert.Equal (1, Player.Count ("TeethBrush: shows toothBrush frame 1"));
		Assert.NotNull (GameObject.Find ("DirtyOnTeeth"));
		Assert.Equal (1, Player.Count ("Helper: Animator trigger MoveOut"));
		Player.Play ("down 662 84", "up", "wait 0.5");
		Assert.Equal (1, Player.Count ("ToothPasteVessel: play squeeze"));
		Assert.NotNull (GameObject.Find ("ToothPaste"));
		Assert.Equal (1, Player.Count ("TeethBrush: play smear"));
		Player.Play ("wait 1");
		Assert.Equal (1, Player.Count ("ToothPasteVessel: move to (1024, 30, -11) in 1 s"));
		Player.Play ("down 512 384", "move 512 444");
		// Four rubs leave the dirt on the teeth; the fifth finishes, and the dirt goes only when
		// the press is released.
		Player.Rub (512, 444, 4);
		Assert.NotNull (GameObject.Find ("DirtyOnTeeth"));
		Player.Rub (512, 444, 1);
		Assert.Equal (1, Player.Count ("Instantiate Star(Clone) at (0, 60, 0)"));
		Assert.Equal (1, Player.Count ("TeethBrush: move to (1024, 60, -10) in 1 s"));
		Assert.Equal (2, Player.Count ("Helper: Animator trigger MoveOut"));
		Assert.Equal (1, Player.Count ("Role: Animator TeethBrush = false"));
		Player.Play ("up");
		Assert.Null (GameObject.Find ("DirtyOnTeeth"));
	}

	[Fact]
	public void WashFaceWhileTheEyesBlink () {
		Player.Start ("washroom");
		Player.Play ("down 162 334", "move 512 504");
		Assert.Equal (1, Player.Count ("Eyes: Animator Twinkle = true"));
		Assert.Equal (1, Player.Count ("Main Camera: play xi_lian_manzu"));
		// Each of the nine rubs plays a wipe and lowers the dirt's alpha, reaching 0.10 on the
		// ninth; the tenth rub finishes the face.
		Player.Rub (512, 504, 9);
		Assert.Equal (1, Player.Count ("DirtyOnFace: alpha 0.10"));
		Assert.Equal (9, Player.Count ("DirtyOnFace: play wipe"));
		Player.Rub (512, 504, 1);
		Assert.Equal (1, Player.Count ("Main Camera: play xi_lian_yahoo"));
		Assert.Equal (1, Player.Count ("Towel: move to (1024, 120, -10) in 1 s"));
		Assert.Equal (1, Player.Count ("Role: Animator WashHand = false"));
		Assert.Equal (1, Player.Count ("Button: scale to (1.2, 1.2, 1.2) in 0.5 s"));
		Player.Play ("wait 3");
		// Over 3 s the eyes close and open at least twice each while the face is washed.
		Assert.True (Player.Count ("Eyes: Animator EyesClose = true") >= 2);
		Assert.True (Player.Count ("Eyes: Animator EyesClose = false") >= 2);
	}

	[Fact]
	public void TowelTakenOffTheFaceLeavesTheBabyIdle () {
		Player.Start ("washroom");
		// Taking the towel back to its start before any rub stops the wash.
		Player.Play ("down 162 334", "move 512 504", "move 162 334");
		Assert.Equal (1, Player.Count ("Role: Animator WashHand = false"));
	}

	[Fact]
	public void PieceDroppedOffScreenIsClampedBackOnIt () {
		Player.Start ("washroom");
		// The drop at 1100, -50 is beyond the 1024 x 768 screen; x 512 and y -384 are the right
		// and bottom edges measured from the screen centre, one unit per pixel.
		Player.Play ("down 162 334", "move 1100 -50", "up");
		Assert.Equal (new Vector3 (512, -384, -10).ToString (), GameObject.Find ("Towel").transform.position.ToString ());
	}

	[Fact]
	public void PressBesideAPieceLeavesItWhereItIs () {
		Player.Start ("washroom");
		// The press at 162, 400 misses the towel, which is picked at 162, 334, so it stays at
		// -350, -50 and no pick sound plays.
		Player.Play ("down 162 400", "move 300 300", "up");
		Assert.Equal (new Vector3 (-350, -50, -5).ToString (), GameObject.Find ("Towel").transform.position.ToString ());
		Assert.Equal (0, Player.Count ("Towel: play pick"));
	}
}
