// Replacement for the iTween plug-in, written from its callers here: MoveTo, ScaleTo and RotateTo
// take an object to the target over the given seconds, PunchScale grows it by the amount and back,
// a step each frame of the stand-in engine. A new tween of the same kind replaces the running one.
// Nothing is drawn: each tween is logged as it starts.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTween {
	static readonly List<iTween> running = new List<iTween> ();

	GameObject target;
	string kind;
	Vector3 from, to;
	float begun, time;

	static iTween () { Engine.Tick += Step; }

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		Begin (target, "move", target.transform.position, position, time);
	}

	public static void ScaleTo (GameObject target, Vector3 scale, float time) {
		Begin (target, "scale", target.transform.localScale, scale, time);
	}

	/// <summary>To these Euler angles.</summary>
	public static void RotateTo (GameObject target, Vector3 rotation, float time) {
		Begin (target, "rotate", target.transform.rotation.eulerAngles, rotation, time);
	}

	public static void PunchScale (GameObject target, Vector3 amount, float time) {
		Begin (target, "punch scale", target.transform.localScale, amount, time);
	}

	static void Begin (GameObject target, string kind, Vector3 from, Vector3 to, float time) {
		// Restarting the same tween each frame, as a held piece does, is logged once.
		if (running.RemoveAll (t => t.target == target && t.kind == kind && t.to == to) == 0)
			Engine.Print (target.name + ": " + kind + " to " + to + " in " + time + " s");
		running.RemoveAll (t => t.target == target && t.kind == kind);
		running.Add (new iTween { target = target, kind = kind, from = from, to = to, begun = Time.time, time = time });
	}

	static void Step () {
		foreach (iTween t in running.ToArray ()) {
			float k = Math.Min (1, (Time.time - t.begun) / t.time);
			if (t.target)
				t.Apply (k);
			if (k >= 1 || !t.target)
				running.Remove (t);
		}
	}

	void Apply (float k) {
		Transform tr = target.transform;
		if (kind == "move")
			tr.position = Vector3.Lerp (from, to, k);
		if (kind == "scale")
			tr.localScale = Vector3.Lerp (from, to, k);
		if (kind == "rotate")
			tr.rotation = Quaternion.Euler (Vector3.Lerp (from, to, k));
		if (kind == "punch scale")
			tr.localScale = from + to * (float)Math.Sin (Math.PI * k);
	}
}
