// Stand-in for the game engine (UnityEngine): bodies, box colliders, contacts and raycasts. Plain:
// no real physics engine; boxes are upright, a body falls by the engine's gravity and moves by its
// velocity; on a fixed box that it stands in, it stops falling, with no bounce, and friction slows it.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// A body of mass 1: a force changes the velocity by force × Time.deltaTime.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;

		public void AddForce (Vector3 force) {
			if (!isKinematic) {
				velocity = velocity + force * Time.deltaTime;
			}
		}

		public void AddForce (float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

		public void AddRelativeForce (Vector3 force) { AddForce(transform.rotation * force); }
	}

	public class Collider : Behaviour {
		public bool isTrigger;
	}

	/// <summary>
	/// A box of size × scale around its object's position.
	/// </summary>
	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;

		internal Vector3 half { get { return Vector3.Scale(size, transform.lossyScale) * 0.5f; } }
	}

	public class Collision {
		public GameObject gameObject { get; }

		internal Collision (GameObject other) { gameObject = other; }
	}

	public struct RaycastHit {
		public float distance;
		public Vector3 point;
		public Transform transform;
	}

	public static class Physics {
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		static (Collider, Collider) Pair (Collider a, Collider b) { return a.id < b.id ? (a, b) : (b, a); }

		public static void IgnoreCollision (Collider collider1, Collider collider2) {
			ignored.Add(Pair(collider1, collider2));
		}

		internal static void Clear () {
			touching.Clear();
			ignored.Clear();
		}

		static List<BoxCollider> Boxes () {
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject g in Engine.All()) {
				foreach (Component c in g.components) {
					if (c is BoxCollider box && box.enabled) {
						boxes.Add(box);
					}
				}
			}
			return boxes;
		}

		static bool Overlap (BoxCollider a, BoxCollider b) {
			Vector3 d = a.transform.position - b.transform.position, s = a.half + b.half;
			return Math.Abs(d.x) <= s.x && Math.Abs(d.y) <= s.y && Math.Abs(d.z) <= s.z;
		}

		/// <summary>
		/// Moves the bodies that are not kinematic, then sends Enter, Stay and Exit for the boxes
		/// that overlap, of which one at least has a body: trigger messages when either is a
		/// trigger, else collision messages, to the scripts of both objects.
		/// </summary>
		internal static void Step () {
			List<BoxCollider> boxes = Boxes();
			foreach (GameObject g in Engine.All()) {
				Rigidbody body = g.GetComponent<Rigidbody>();
				if (body != null && !body.isKinematic) {
					body.velocity = body.velocity + new Vector3(0, -9.81f, 0) * Time.deltaTime;
					if (Standing(g, boxes)) {
						// The engine's default friction, 0.6, slows a body that stands on a box.
						Vector3 flat = new Vector3(body.velocity.x, 0, body.velocity.z);
						float speed = flat.magnitude, drop = 0.6f * 9.81f * Time.deltaTime;
						flat = speed > drop ? flat * ((speed - drop) / speed) : Vector3.zero;
						body.velocity = new Vector3(flat.x, Math.Max(0, body.velocity.y), flat.z);
					}
					g.transform.position = g.transform.position + body.velocity * Time.deltaTime;
				}
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					BoxCollider a = boxes[i], b = boxes[j];
					if (a.gameObject != b.gameObject && (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null)
						&& !ignored.Contains(Pair(a, b)) && Overlap(a, b)) {
						now.Add(Pair(a, b));
					}
				}
			}
			foreach ((Collider a, Collider b) in now) {
				Contact(a, b, touching.Contains((a, b)) ? "Stay" : "Enter");
			}
			foreach ((Collider a, Collider b) in touching) {
				if (!now.Contains((a, b)) && !a.gameObject.destroyed && !b.gameObject.destroyed) {
					Contact(a, b, "Exit");
				}
			}
			touching = now;
		}

		/// <summary>
		/// Whether a box of the object is in a fixed box (one with no body, not a trigger) whose top is
		/// below the object's position.
		/// </summary>
		static bool Standing (GameObject g, List<BoxCollider> boxes) {
			foreach (BoxCollider own in g.GetComponents<BoxCollider>()) {
				foreach (BoxCollider box in boxes) {
					if (!own.isTrigger && !box.isTrigger && box.GetComponent<Rigidbody>() == null && Overlap(own, box)
						&& box.transform.position.y + box.half.y < g.transform.position.y) {
						return true;
					}
				}
			}
			return false;
		}

		static void Contact (Collider a, Collider b, string kind) {
			if (a.isTrigger || b.isTrigger) {
				Engine.Send(a.gameObject, "OnTrigger" + kind, b);
				Engine.Send(b.gameObject, "OnTrigger" + kind, a);
			} else {
				Engine.Send(a.gameObject, "OnCollision" + kind, new Collision(b.gameObject));
				Engine.Send(b.gameObject, "OnCollision" + kind, new Collision(a.gameObject));
			}
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			return Raycast(origin, direction, out hitInfo, Mathf.Infinity);
		}

		/// <summary>
		/// The nearest box along the ray within maxDistance; a box that holds the origin is passed over.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (BoxCollider box in Boxes()) {
				Vector3 c = box.transform.position, h = box.half;
				Vector3 lo = c - h, hi = c + h;
				if (origin.x >= lo.x && origin.x <= hi.x && origin.y >= lo.y && origin.y <= hi.y && origin.z >= lo.z && origin.z <= hi.z) {
					continue;
				}
				float near = 0, far = float.MaxValue;
				if (Slab(origin.x, dir.x, lo.x, hi.x, ref near, ref far) && Slab(origin.y, dir.y, lo.y, hi.y, ref near, ref far)
					&& Slab(origin.z, dir.z, lo.z, hi.z, ref near, ref far) && near <= best) {
					best = near;
					found = true;
					hitInfo.distance = near;
					hitInfo.point = origin + dir * near;
					hitInfo.transform = box.transform;
				}
			}
			return found;
		}

		static bool Slab (float o, float d, float lo, float hi, ref float near, ref float far) {
			if (Math.Abs(d) < 1e-9f) {
				return o >= lo && o <= hi;
			}
			float t1 = (lo - o) / d, t2 = (hi - o) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}
}
