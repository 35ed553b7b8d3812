using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one scene at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts a scene and plays touch commands, as the start program does.</summary>
static class Player {
	public static void Start (string scene) {
		Assert.True (Scenes.Build (scene));
		Engine.Frame ();
	}

	public static void Play (params string[] commands) {
		foreach (string command in commands)
			Assert.True (Program.Run (command), command);
	}

	public static int Count (string logged) {
		return Engine.Log.Count (line => line.EndsWith (logged));
	}

	/// <summary>Holding a piece on the spot, moves it back and forth, a rub each half second.</summary>
	public static void Rub (float x, float y, int rubs) {
		for (int i = 0; i < rubs; i++)
			Play ("wait 0.5", "move " + (Input.mousePosition.x == x ? x + 60 : x) + " " + y);
	}
}
