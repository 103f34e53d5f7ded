// Stand-in for the Unity engine (UnityEngine): Vector3 and Quaternion, with only the members the
// game's scripts, the example and the tests call. System.Numerics does the math.
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		/// <summary>
		/// Internal here, so scripts cannot read Vector3.forward, which Unity makes public.
		/// </summary>
		internal static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1 / m) : new Vector3(0, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		// As in Unity, vectors closer than about 1e-5 are equal.
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode () { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public override string ToString () { return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")"; }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d * (maxDistanceDelta / m);
		}

		internal N.Vector3 N { get { return new N.Vector3(x, y, z); } }
		internal static Vector3 From (N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	public struct Quaternion {
		internal N.Quaternion q;

		public static Quaternion identity { get { return new Quaternion { q = N.Quaternion.Identity }; } }

		// Unity turns about z, then x, then y.
		internal static Quaternion Euler (float x, float y, float z) {
			float r = (float)System.Math.PI / 180;
			return new Quaternion { q = N.Quaternion.CreateFromAxisAngle(N.Vector3.UnitY, y * r)
				* N.Quaternion.CreateFromAxisAngle(N.Vector3.UnitX, x * r) * N.Quaternion.CreateFromAxisAngle(N.Vector3.UnitZ, z * r) };
		}

		public static Quaternion LookRotation (Vector3 forward) {
			Vector3 f = forward.normalized;
			// A zero vector gives identity silently; Unity also gives identity but logs that the
			// viewing vector is zero.
			if (f.magnitude == 0) return identity;
			float d = 180 / (float)System.Math.PI;
			return Euler((float)System.Math.Asin(-f.y) * d, (float)System.Math.Atan2(f.x, f.z) * d, 0);
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			return new Quaternion { q = N.Quaternion.Slerp(a.q, b.q, System.Math.Clamp(t, 0, 1)) };
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion { q = a.q * b.q }; }
		public static Vector3 operator * (Quaternion a, Vector3 v) { return Vector3.From(N.Vector3.Transform(v.N, a.q)); }
	}
}
