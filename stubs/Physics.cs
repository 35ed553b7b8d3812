// Stand-in for Unity's UnityEngine, not Unity: box colliders, rays and the orthographic camera of a
// flat game, with only the members the game, the start program and the tests call.
using System;

namespace UnityEngine {
	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;

		/// <summary>Null after a miss.</summary>
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }

		/// <summary>The game is flat: only x and y decide whether two pieces touch.</summary>
		internal bool Overlaps2D (Bounds other) {
			return min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y;
		}
	}

	public class Collider : Component {
		public bool isTrigger;

		public virtual Bounds bounds { get { return new Bounds (transform.position, Vector3.zero); } }

		/// <summary>
		/// Tests this collider alone; a ray that starts inside it, or an inactive collider, misses.
		/// </summary>
		public bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit ();
			if (!gameObject.activeInHierarchy || destroyed)
				return false;
			bool inside = true;
			float near = 0, far = distance;
			for (int axis = 0; axis < 3; axis++) {
				float o = Axis (ray.origin, axis), d = Axis (ray.direction, axis);
				float low = Axis (bounds.min, axis), high = Axis (bounds.max, axis);
				bool outside = o < low || o > high;
				inside &= !outside;
				if (d == 0) {
					if (outside)
						return false;
					continue;
				}
				near = Math.Max (near, Math.Min ((low - o) / d, (high - o) / d));
				far = Math.Min (far, Math.Max ((low - o) / d, (high - o) / d));
			}
			if (inside || near > far)
				return false;
			hitInfo.collider = this;
			hitInfo.distance = near;
			return true;
		}

		static float Axis (Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;

		public override Bounds bounds {
			get {
				Vector3 s = transform.localScale;
				return new Bounds (transform.position + new Vector3 (center.x * s.x, center.y * s.y, center.z * s.z),
					new Vector3 (Math.Abs (size.x * s.x), Math.Abs (size.y * s.y), Math.Abs (size.z * s.z)));
			}
		}
	}

	public static class Physics {
		/// <summary>The nearest active collider on the ray within the distance.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit ();
			foreach (Collider c in Engine.Colliders ())
				if (c.Raycast (ray, out RaycastHit hit, distance) && (hitInfo.collider == null || hit.distance < hitInfo.distance))
					hitInfo = hit;
			return hitInfo.collider != null;
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			return Raycast (new Ray (origin, direction), out hitInfo, distance);
		}
	}

	/// <summary>
	/// An orthographic camera: size 384 on the 1024 x 768 screen, one world unit a pixel.
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize = 384;

		/// <summary>The camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects)
					if (o.tag == "MainCamera")
						return o.GetComponent<Camera> ();
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position) { return new Ray (ScreenToWorldPoint (position), Vector3.forward); }

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unit = orthographicSize * 2 / Screen.height;
			Vector3 c = transform.position;
			return new Vector3 (c.x + (position.x - Screen.width / 2f) * unit, c.y + (position.y - Screen.height / 2f) * unit, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			float unit = orthographicSize * 2 / Screen.height;
			Vector3 c = transform.position;
			return new Vector3 ((position.x - c.x) / unit + Screen.width / 2f, (position.y - c.y) / unit + Screen.height / 2f, position.z - c.z);
		}
	}
}
