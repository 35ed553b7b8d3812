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
}
