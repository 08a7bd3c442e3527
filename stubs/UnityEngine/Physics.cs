// Stand-in for Unity (engine not rebuilt): a small physics of axis-aligned boxes. The host checks triggers each
// frame; rays and the character controller test against the solid boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true, isTrigger;
		public Vector3 center, size = new Vector3(1, 1, 1);
		internal Vector3 Min { get { return transform.TransformPoint(center) - size / 2; } }
		internal Vector3 Max { get { return transform.TransformPoint(center) + size / 2; } }
		internal bool Overlaps(Collider other) {
			Vector3 a = Min, b = Max, c = other.Min, d = other.Max;
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
		}
		/// <summary>Distance along the ray to where it enters the box; a ray that starts inside does not hit.</summary>
		internal bool Hit(Ray ray, out float distance) {
			float near = 0, far = float.MaxValue;
			Vector3 min = Min, max = Max;
			for (int i = 0; i < 3; i++) {
				float o = Axis(ray.origin, i), d = Axis(ray.direction, i), lo = Axis(min, i), hi = Axis(max, i);
				if (Math.Abs(d) < 1e-8f) {
					if (o < lo || o > hi) { distance = 0; return false; }
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far && !Inside(ray.origin, min, max);
		}
		static float Axis(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }
		static bool Inside(Vector3 p, Vector3 min, Vector3 max) {
			return p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;
		}
	}

	public class BoxCollider : Collider { }

	[Flags]
	public enum CollisionFlags { None = 0, Below = 4 }

	public class CharacterController : Collider {
		public CharacterController() { size = new Vector3(1, 2, 1); }
		/// <summary>Moves by motion; falling onto a solid box stops on its top and reports Below.</summary>
		public CollisionFlags Move(Vector3 motion) {
			CollisionFlags flags = CollisionFlags.None;
			float oldBottom = Min.y;
			transform.position += motion;
			foreach (Collider c in Physics.Colliders())
				if (c != this && !c.isTrigger && motion.y < 0 && Overlaps(c) && oldBottom >= c.Max.y - 0.01f) {
					transform.position += new Vector3(0, c.Max.y - Min.y, 0);
					flags |= CollisionFlags.Below;
				}
			return flags;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		internal static List<Collider> Colliders() {
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in Host.Live())
				foreach (Component c in go.components)
					if (c is Collider col && col.enabled && !c.destroyed) all.Add(col);
			return all;
		}
		/// <summary>The nearest box that is not a trigger the ray enters within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			foreach (Collider c in Colliders())
				if (!c.isTrigger && c.Hit(ray, out float d) && d <= maxDistance && (hitInfo.collider == null || d < hitInfo.distance))
					hitInfo = new RaycastHit { collider = c, distance = d };
			return hitInfo.collider != null;
		}
	}
}
