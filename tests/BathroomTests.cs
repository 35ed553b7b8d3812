/*
 * Drives the bathroom scene through Player with touch commands at screen points, and checks it by
 * counting log lines that end with a given text or by finding objects by name. LatherTheBall is
 * the opening that two tests share: the ball must be centred, creamed and rubbed four times before
 * the baby's parts can be lathered. Exact counts of one also check that an event fires once and
 * not again on later frames.
 */
using UnityEngine;
using Xunit;

public class BathroomTests {
	/// <summary>Screen positions of the belly and the legs.</summary>
	static readonly int[][] partsAt = { new [] { 512, 544 }, new [] { 262, 234 }, new [] { 762, 234 } };

	/// <summary>The ball to the centre, the cream beside it, four rubs: the ball is ready.</summary>
	static void LatherTheBall () {
		Player.Start ("bathroom");
		// The waits let each tween finish before the next press, and the cream comes only after
		// the ball is centred; CreamTappedOffTheBallDoesNotRub shows that cream tapped first leads
		// to no rubbing.
		Player.Play ("down 512 84", "up", "wait 1.2", "down 912 134", "up", "wait 0.6");
		for (int i = 0; i < 4; i++)
			Player.Play ("down 662 384", "up", "wait 1.1");
	}

	[Fact]
	public void BathTheBaby () {
		LatherTheBall ();
		Assert.Equal (1, Player.Count ("Main Camera: play O_Sprize"));
		Assert.Equal (1, Player.Count ("Helper: Animator trigger MoveOut"));
		Assert.Equal (1, Player.Count ("BathCream: play click"));
		Assert.Equal (1, Player.Count ("BathBall: shows BathBall frame 4"));
		Assert.Equal (1, Player.Count ("BathCream: move to (800, 0, -8) in 1 s"));
		// The ball is pressed and never released until all three parts are done, so each move
		// drags it to the next part.
		Player.Play ("wait 0.5", "down 512 334");
		string[] parts = { "Belly", "LeftLeg", "RightLeg" };
		for (int i = 0; i < 3; i++) {
			int[] at = partsAt [i];
			Player.Play ("move " + at [0] + " " + at [1]);
			// Two rubs light the part's third bubble and take its dirt to alpha 0.80; one more rub
			// removes the dirt object.
			Player.Rub (at [0], at [1], 2);
			Assert.Equal (1, Player.Count (parts [i] + "Bubble3: SetActive(true)"));
			Assert.Equal (1, Player.Count (parts [i] + "Dirty: alpha 0.80"));
			Player.Rub (at [0], at [1], 1);
			Assert.Null (GameObject.Find (parts [i] + "Dirty"));
		}
		// Only after all three parts does the ball leave and the baby get Flushing.
		Assert.Equal (1, Player.Count ("BathBall: move to (1024, -150, -10) in 1 s"));
		Assert.Equal (1, Player.Count ("Baby: Animator trigger Flushing"));
		// Releasing and waiting 3 s clears the last bubble, but Belly stays until 1.1 s more have
		// passed.
		Player.Play ("up", "wait 3");
		Assert.Equal (1, Player.Count ("Destroy RightLegBubble3"));
		Assert.NotNull (GameObject.Find ("Belly"));
		Player.Play ("wait 1.1");
		Assert.Null (GameObject.Find ("Belly"));
		Assert.Equal (1, Player.Count ("Baby: Animator trigger Idle"));
		Assert.Equal (1, Player.Count ("Button: scale to (1.2, 1.2, 1.2) in 0.5 s"));
	}

	[Fact]
	public void SteadyRubbingLathersEachPartBeforeItsDirtFades () {
		LatherTheBall ();
		Player.Play ("wait 0.5", "down 512 334");
		foreach (int[] at in partsAt)
			for (int i = 0; i < 20; i++)
				Player.Play ("wait 0.1", "move " + (at [0] + i % 2 * 60) + " " + at [1]);
		Assert.Equal (1, Player.Count ("Baby: Animator trigger Flushing"));
	}

	[Fact]
	public void TapsOnTheHeadAndArmsFireTheirTriggersAndTheCoverGoesWithItsSound () {
		Player.Start ("bathroom");
		Player.Play ("down 512 684", "up", "down 262 584", "up", "down 762 584", "up", "down 512 500", "up");
		Assert.Equal (1, Player.Count ("Baby: Animator trigger H"));
		Assert.Equal (1, Player.Count ("Baby: Animator trigger L"));
		Assert.Equal (1, Player.Count ("Baby: Animator trigger R"));
		Player.Play ("down 112 684", "up");
		Assert.Equal (1, Player.Count ("One shot audio: play cover"));
		Assert.Null (GameObject.Find ("Cover"));
	}

	[Fact]
	public void BallAnswersOnlyItsFirstTap () {
		Player.Start ("bathroom");
		// The second press, on the ball where it now sits, must not play its sound or send the
		// helper out again.
		Player.Play ("down 512 84", "up", "wait 1", "down 512 334", "up", "wait 1.2");
		Assert.Equal (1, Player.Count ("BathBall: play ball"));
		Assert.Equal (1, Player.Count ("Helper: Animator trigger MoveOut"));
	}

	[Fact]
	public void PartRubbedByABallNotYetReadyGetsNoBubble () {
		Player.Start ("bathroom");
		Player.Play ("down 512 84", "up", "wait 1");
		Transform ball = GameObject.Find ("BathBall").transform;
		// Moving the ball by hand in world units, 60 apart with 0.6 s between, rubs the belly
		// before the cream and the four taps.
		ball.position = new Vector3 (0, 160, -5);
		Player.Play ("wait 0.6");
		ball.position = new Vector3 (60, 160, -5);
		Player.Play ("wait 0.6");
		Assert.Equal (0, Player.Count ("BellyBubble1: SetActive(true)"));
	}

	[Fact]
	public void CreamTappedOffTheBallDoesNotRub () {
		Player.Start ("bathroom");
		// Cream first, then one tap beside the ball: the cream clicks, but neither its own
		// animation nor the ball's frame 1 follows.
		Player.Play ("down 912 134", "up", "wait 0.6", "down 662 384", "up", "wait 1.1");
		Assert.Equal (1, Player.Count ("BathCream: play click"));
		Assert.Equal (0, Player.Count ("BathCream: plays BathCream"));
		Assert.Equal (0, Player.Count ("BathBall: shows BathBall frame 1"));
	}
}
