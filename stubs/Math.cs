// Stand-in for Unity: the vector, rotation and number helpers that the game's scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }

		/// <summary>
		/// Any index other than 0 or 1 gives z in this stub, unlike Unity, which throws
		/// IndexOutOfRangeException.
		/// </summary>
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Degrees about z, then x, then y, as Unity turns them.
		public static Quaternion Euler(Vector3 e)
		{
			float h = Mathf.Deg2Rad / 2;
			float sx = Mathf.Sin(e.x * h), cx = Mathf.Cos(e.x * h), sy = Mathf.Sin(e.y * h), cy = Mathf.Cos(e.y * h);
			float sz = Mathf.Sin(e.z * h), cz = Mathf.Cos(e.z * h);
			float px = cy * sx, py = sy * cx, pz = -sy * sx, pw = cy * cx;
			return new Quaternion(cz * px + sz * py, cz * py - sz * px, cz * pz + sz * pw, cz * pw - sz * pz);
		}
	}

	public static class Mathf
	{
		internal const float Deg2Rad = (float)(Math.PI / 180);

		internal static float Sin(float f) { return (float)Math.Sin(f); }
		internal static float Cos(float f) { return (float)Math.Cos(f); }
		internal static float Clamp01(float t) { return t < 0 ? 0 : t > 1 ? 1 : t; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		// A critically damped spring that reaches target in about smoothTime seconds.
		public static float SmoothDamp(float current, float target, ref float velocity, float smoothTime)
		{
			// There is no overshoot check here, unlike Unity, which stops the result from passing
			// target.
			float omega = 2 / Math.Max(0.0001f, smoothTime), dt = Time.deltaTime;
			float decay = (float)Math.Exp(-omega * dt), change = current - target;
			float temp = (velocity + omega * change) * dt;
			velocity = (velocity - omega * temp) * decay;
			return target + (change + temp) * decay;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}
}
