// Stand-in for the Unity engine (UnityEngine): colliders as axis-aligned boxes, a character
// controller that lands on solid boxes below it, rigidbodies that move by their velocity (no
// gravity, no collisions) and raycasts against the boxes.
namespace UnityEngine {
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 center;
		public bool isTrigger;

		internal Vector3 min { get { return transform.position + center - size * 0.5f; } }
		internal Vector3 max { get { return transform.position + center + size * 0.5f; } }

		internal bool Overlaps (Collider o) {
			Vector3 a = min, b = max, c = o.min, d = o.max;
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
		}
	}

	public class CharacterController : Collider {
		public bool isGrounded;

		// Moves by motion; a solid box below stops a downward move on its top.
		public void Move (Vector3 motion) {
			float oldBottom = min.y;
			transform.position += motion;
			isGrounded = false;
			if (motion.y >= 0) return;
			foreach (Collider c in Host.Colliders()) {
				float top = c.max.y, bottom = min.y;
				if (c != this && !c.isTrigger && oldBottom >= top - 1e-4f && bottom < top
					&& min.x < c.max.x && c.min.x < max.x && min.z < c.max.z && c.min.z < max.z) {
					transform.position += new Vector3(0, top - bottom, 0);
					isGrounded = true;
				}
			}
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		public void AddForce (Vector3 force) { velocity += force * Time.deltaTime; }
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		// The nearest box along the ray; a box that holds the origin, on its surface too, is not hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			float best = distance;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (Collider c in Host.Colliders()) {
				float[] lo = { c.min.x, c.min.y, c.min.z }, hi = { c.max.x, c.max.y, c.max.z };
				float near = 0, far = best;
				bool inside = true;
				for (int i = 0; i < 3; i++) {
					inside &= lo[i] <= o[i] && o[i] <= hi[i];
					if (d[i] == 0) {
						if (o[i] < lo[i] || o[i] > hi[i]) far = -1;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					near = System.Math.Max(near, System.Math.Min(t1, t2));
					far = System.Math.Min(far, System.Math.Max(t1, t2));
				}
				if (!inside && near <= far) {
					best = near;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
