// The start program: does the host's part for one scene of the game. It builds the scene in code,
// lists what a finger can touch, runs its first frame, then reads touch commands, one a line:
//   down X Y   press at screen pixel X,Y (origin bottom left)
//   move X Y   the held pointer moves there
//   up         release
//   wait S     S seconds pass
// The first three are one frame each. The engine's log is printed as it goes.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static int Main (string[] args) {
		if (args.Length != 1 || !Scenes.Build (args [0])) {
			Console.Error.WriteLine ("usage: dotnet run --project example -- title|washroom|laundry|bathroom");
			return 2;
		}
		foreach (string line in Touchable ())
			Console.WriteLine (line);
		Engine.Output = Console.WriteLine;
		Engine.Frame ();
		for (string line; (line = Console.ReadLine ()) != null;)
			if (!Run (line))
				Console.Error.WriteLine ("unknown command: " + line + " (down X Y, move X Y, up, wait S)");
		return 0;
	}

	/// <summary>One touch command; false when it is not one.</summary>
	public static bool Run (string command) {
		string[] word = command.Split (new [] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		float[] n = new float[Math.Max (0, word.Length - 1)];
		for (int i = 1; i < word.Length; i++)
			if (!float.TryParse (word [i], NumberStyles.Float, CultureInfo.InvariantCulture, out n [i - 1]))
				return false;
		string verb = word.Length == 0 ? "" : word [0] + "/" + n.Length;
		if (verb == "down/2")
			Engine.Down (n [0], n [1]);
		else if (verb == "move/2")
			Engine.Move (n [0], n [1]);
		else if (verb == "up/0")
			Engine.Up ();
		else if (verb == "wait/1")
			Engine.Wait (n [0]);
		else
			return verb == "";
		return true;
	}

	/// <summary>What a finger can touch now: each active collider with its screen position.</summary>
	public static IEnumerable<string> Touchable () {
		foreach (Collider c in Engine.Colliders ()) {
			Vector3 p = Camera.main.WorldToScreenPoint (c.bounds.center);
			yield return string.Format (CultureInfo.InvariantCulture, "touchable: {0} at {1:0} {2:0}", c.name, p.x, p.y);
		}
	}
}
