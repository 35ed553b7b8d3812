/*
 * Checks the title scene's timing and sounds: the Button object appears only after about one
 * second, grows to 1.2 while held and shrinks back after release, and the title, hint and bird
 * sound by 3.1 s.
 */
using UnityEngine;
using Xunit;

public class TitleTests {
	[Fact]
	public void StartButtonAppearsAfterOneSecondAndGrowsWithItsSoundWhilePressed () {
		Player.Start ("title");
		GameObject button = GameObject.Find ("Button");
		Assert.Null (button);
		Player.Play ("wait 0.9");
		Assert.Null (GameObject.Find ("Button"));
		// 0.9 s plus 0.2 s crosses the one-second mark, and the 0.3 s wait lets the grow tween
		// finish.
		Player.Play ("wait 0.2", "down 512 184", "wait 0.3");
		button = GameObject.Find ("Button");
		Assert.Equal (1.2f, button.transform.localScale.x, 3);
		Assert.Equal (1, Player.Count ("Button: play click"));
		Player.Play ("up", "wait 0.3");
		Assert.Equal (1f, button.transform.localScale.x, 3);
	}

	[Fact]
	public void PressOffTheButtonNeitherGrowsItNorSounds () {
		Player.Start ("title");
		Player.Play ("wait 1.1", "down 100 100", "wait 0.3");
		Assert.Equal (1f, GameObject.Find ("Button").transform.localScale.x, 3);
		Assert.Equal (0, Player.Count ("Button: play click"));
	}

	[Fact]
	public void TitleHintAndBirdPlayTheSoundsTheirAnimationsCue () {
		Player.Start ("title");
		Player.Play ("wait 3.1");
		Assert.Equal (1, Player.Count ("Title: play title"));
		Assert.Equal (1, Player.Count ("Hint: play hint"));
		Assert.Equal (1, Player.Count ("Bird: play bird"));
	}
}
