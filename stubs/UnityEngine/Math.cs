// Stand-in for UnityEngine's math types (Vector2, Vector3, Quaternion, Matrix4x4, Mathf, Rect,
// Color): the members the game's scripts call, computed as Unity computes them.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y); } }

		public static Vector2 operator - (Vector2 a, Vector2 b) {
			return new Vector2 (a.x - b.x, a.y - b.y);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// Equal within Unity's tolerance: the squared distance is under 1e-10.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f;
		}

		public static bool operator != (Vector3 a, Vector3 b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return other is Vector3 && this == (Vector3) other;
		}

		public override int GetHashCode () {
			return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2;
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return a + (b - a) * t;
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>
		/// Degrees, applied in Unity's order: z, then x, then y.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
		}

		static Quaternion Axis (float ax, float ay, float az, float degrees) {
			float half = degrees * (float) Math.PI / 360;
			float sin = (float) Math.Sin (half);
			return new Quaternion (ax * sin, ay * sin, az * sin, (float) Math.Cos (half));
		}

		public static Quaternion Inverse (Quaternion q) {
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 cross = new Vector3 (u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x);
			float dot = u.x * v.x + u.y * v.y + u.z * v.z;
			return u * (2 * dot) + v * (q.w * q.w - (u.x * u.x + u.y * u.y + u.z * u.z)) + cross * (2 * q.w);
		}
	}

	/// <summary>
	/// Kept as its translation, rotation and scale, which is all that TRS makes.
	/// </summary>
	public struct Matrix4x4 {
		/// <summary>
		/// Unity's Matrix4x4 holds sixteen floats, m00 to m33, and can stand for matrices no TRS
		/// call makes; this stub cannot.
		/// </summary>
		Vector3 translation;
		Quaternion rotation;
		Vector3 scale;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) {
			Matrix4x4 m = new Matrix4x4 ();
			m.translation = pos;
			m.rotation = q;
			m.scale = s;
			return m;
		}

		/// <summary>
		/// Maps a point back through the matrix, as the GUI does with the pointer.
		/// </summary>
		internal Vector3 InverseMultiplyPoint (Vector3 point) {
			// Unity's Matrix4x4 has no InverseMultiplyPoint; there it is
			// matrix.inverse.MultiplyPoint, which for a TRS matrix undoes translation, rotation
			// and scale, as these lines do.
			Vector3 p = Quaternion.Inverse (rotation) * (point - translation);
			return new Vector3 (p.x / scale.x, p.y / scale.y, p.z / scale.z);
		}
	}

	public static class Mathf {
		/// <summary>
		/// Halves go to the even number, as in Unity.
		/// </summary>
		public static float Round (float f) {
			return (float) Math.Round (f);
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "{0},{1},{2},{3}", x, y, width, height);
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color red { get { return new Color (1, 0, 0, 1); } }

		public static Color yellow { get { return new Color (1, 0.92156863f, 0.015686275f, 1); } }

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
