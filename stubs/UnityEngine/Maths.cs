// Stand-in for Unity's engine: vectors, rotations, rectangles and colours, with Unity's conventions
// (left-handed axes, Euler angles in degrees applied z, then x, then y).
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion {
		public float x, y, z, w;

		/// <summary>
		/// Takes doubles and narrows each to float, where Unity's constructor takes floats.
		/// </summary>
		public Quaternion(double x, double y, double z, double w) {
			this.x = (float)x; this.y = (float)y; this.z = (float)z; this.w = (float)w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			double length = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			double half = angle * Math.PI / 360, s = Math.Sin(half) / length;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, Math.Cos(half));
		}

		public static Quaternion Euler(Vector3 angles) =>
			AngleAxis(angles.y, Vector3.up) * AngleAxis(angles.x, Vector3.right) * AngleAxis(angles.z, new Vector3(0, 0, 1));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			(double)a.w * b.x + (double)a.x * b.w + (double)a.y * b.z - (double)a.z * b.y,
			(double)a.w * b.y - (double)a.x * b.z + (double)a.y * b.w + (double)a.z * b.x,
			(double)a.w * b.z + (double)a.x * b.y - (double)a.y * b.x + (double)a.z * b.w,
			(double)a.w * b.w - (double)a.x * b.x - (double)a.y * b.y - (double)a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			// v + 2w(u x v) + 2u x (u x v), with u the vector part.
			double cx = 2 * (q.y * v.z - q.z * v.y), cy = 2 * (q.z * v.x - q.x * v.z), cz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3((float)(v.x + q.w * cx + q.y * cz - q.z * cy),
				(float)(v.y + q.w * cy + q.z * cx - q.x * cz),
				(float)(v.z + q.w * cz + q.x * cy - q.y * cx));
		}

		// Degrees in [0, 360).
		public Vector3 eulerAngles { get {
			double sinX = 2 * ((double)w * x - (double)y * z);
			return new Vector3(Degrees(Math.Asin(Math.Clamp(sinX, -1, 1))),
				Degrees(Math.Atan2(2 * ((double)x * z + (double)w * y), 1 - 2 * ((double)x * x + (double)y * y))),
				Degrees(Math.Atan2(2 * ((double)x * y + (double)w * z), 1 - 2 * ((double)x * x + (double)z * z))));
		} }

		static float Degrees(double radians) => (float)(radians * 180 / Math.PI + 360) % 360;
	}

	public static class Mathf {
		public static float Pow(float f, float p) => (float)Math.Pow(f, p);
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		/// <summary>
		/// Internal here and taking two floats; Unity's Rect.Contains is public and takes a Vector2
		/// or Vector3 point.
		/// </summary>
		internal bool Contains(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;

		public override string ToString() => $"(x:{x:F1}, y:{y:F1}, width:{width:F1}, height:{height:F1})";
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color(1, 1, 1, 1);
	}
}
