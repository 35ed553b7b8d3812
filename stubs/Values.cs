// Stand-in for Unity's UnityEngine, not Unity: the value types and the static services the game's
// scripts read (Vector3, Quaternion, Color, Mathf, Random, Time, Screen, Input), with only the members
// the game, the start program and the tests call. Engine.cs feeds Time and Input each frame.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float k) { return new Vector3 (a.x * k, a.y * k, a.z * k); }
		public static Vector3 operator * (float k, Vector3 a) { return a * k; }

		public static bool operator == (Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2; }

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }

		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	/// <summary>
	/// Kept as Euler angles: the game is flat and only turns pieces about z.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color (1, 1, 1, 1); } }
	}

	public static class Mathf {
		public static float Abs (float f) { return Math.Abs (f); }
	}

	public static class Random {
		internal static System.Random source = new System.Random (0);

		/// <summary>The upper bound is excluded, as in Unity.</summary>
		public static int Range (int min, int max) { return source.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)source.NextDouble () * (max - min); }
	}

	public static class Time {
		public static float time { get; internal set; }
	}

	public static class Screen {
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	/// <summary>
	/// One pointer, button 0: down and up are true for the one frame they happen in.
	/// </summary>
	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
		internal static bool held, down, up;

		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButton (int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
	}
}
