// Stand-in for the Unity 4 engine, which does not run here: its vectors, rotations, rectangles and random numbers.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Any index other than 0 or 1 gives z here, where Unity throws, and there is no setter,
		/// unlike Unity.
		/// </summary>
		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z) {
			return Axis(0f, 1f, 0f, y) * Axis(1f, 0f, 0f, x) * Axis(0f, 0f, 1f, z);
		}

		static Quaternion Axis (float ax, float ay, float az, float degrees) {
			var s = (float)Math.Sin(degrees * Math.PI / 360);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(degrees * Math.PI / 360));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var p = q * new Quaternion(v.x, v.y, v.z, 0f) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			// Points on the right and top edges count as inside here; Unity's Rect.Contains leaves
			// them out.
			return point.x >= x && point.x <= x + width && point.y >= y && point.y <= y + height;
		}
	}

	public static class Mathf {
		public static int RoundToInt (float f) {
			return (int)Math.Round(f);
		}

		public static float Repeat (float t, float length) {
			return t - (float)Math.Floor(t / length) * length;
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range (int min, int max) {
			return random.Next(min, max);
		}

		public static float Range (float min, float max) {
			return min + (float)(random.Next() / (double)(int.MaxValue - 1)) * (max - min);
		}
	}
}
