// A stand-in for the Unity engine (not served by any registry): vectors, rotations and colours.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		/// <summary>
		/// A zero-length vector gives infinite or NaN parts here, unlike Unity, which returns the
		/// zero vector when the magnitude is too small.
		/// </summary>
		internal Vector3 normalized => this * (1 / magnitude);
		internal float this[int i] => i == 0 ? x : i == 1 ? y : z;
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector3 (Vector2 v) => new Vector3(v.x, v.y, 0);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;
		internal static Vector3 Scale (Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		internal static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Quaternion {
		internal float x, y, z, w;
		internal Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var u = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
		public static Quaternion Inverse (Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);
		// Degrees, turned about z, then x, then y, as in Unity.
		public static Quaternion Euler (float x, float y, float z) => Axis(y, Vector3.up) * Axis(x, Vector3.right) * Axis(z, Vector3.forward);
		static Quaternion Axis (float degrees, Vector3 a) {
			var s = (float)Math.Sin(degrees * Math.PI / 360);
			return new Quaternion(a.x * s, a.y * s, a.z * s, (float)Math.Cos(degrees * Math.PI / 360));
		}
		// Looks along f with the world's up above (the only up the scripts pass).
		internal static Quaternion LookRotation (Vector3 f) =>
			Euler((float)(-Math.Asin(f.y / f.magnitude) * 180 / Math.PI), (float)(Math.Atan2(f.x, f.z) * 180 / Math.PI), 0);
	}

	public struct Color {
		internal float r, g, b;
		internal Color (float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
		public static Color green => new Color(0, 1, 0);
		public static Color red => new Color(1, 0, 0);
	}

	public static class Mathf {
		public static int FloorToInt (float f) => (int)Math.Floor(f);
	}

	public struct Ray {
		internal Vector3 origin, direction;
		internal Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	/// <summary>
	/// Carries no hit data, unlike Unity's RaycastHit, which holds the point, normal, distance and
	/// collider of a hit.
	/// </summary>
	public struct RaycastHit { }
}
