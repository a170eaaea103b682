// Stand-in for the Unity 4 engine (UnityEngine): a plain console replacement, no real Unity here.
// This file: value types (vectors, quaternion, colour, rect, matrix, touch), enums, Mathf and Random.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static bool operator ==(Vector2 a, Vector2 b) { float dx = a.x - b.x, dy = a.y - b.y; return dx * dx + dy * dy < 1e-10f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }

		public override bool Equals(object o)
		{
			return o is Vector2 v && x.Equals(v.x) && y.Equals(v.y);
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		// Unity's == is approximate; Equals (used by List.Remove/IndexOf) is exact.
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals(object o)
		{
			return o is Vector3 v && x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Unity rotates about Z, then X, then Y: q = qy * qx * qz.
		public static Quaternion Euler(float x, float y, float z)
		{
			double d = Math.PI / 360.0;
			Quaternion qx = new Quaternion((float)Math.Sin(x * d), 0, 0, (float)Math.Cos(x * d));
			Quaternion qy = new Quaternion(0, (float)Math.Sin(y * d), 0, (float)Math.Cos(y * d));
			Quaternion qz = new Quaternion(0, 0, (float)Math.Sin(z * d), (float)Math.Cos(z * d));
			return qy * qx * qz;
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float x2 = q.x * 2, y2 = q.y * 2, z2 = q.z * 2;
			float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2;
			float xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
			float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
			return new Vector3(
				(1 - (yy + zz)) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
				(xy + wz) * v.x + (1 - (xx + zz)) * v.y + (yz - wx) * v.z,
				(xz - wy) * v.x + (yz + wx) * v.y + (1 - (xx + yy)) * v.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float xMin { get { return x; } }
		public float yMin { get { return y; } }
		public float xMax { get { return x + width; } }
		public float yMax { get { return y + height; } }

		public bool Contains(Vector2 p)
		{
			return p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax;
		}
	}

	// Only translation and scale are kept: that is all the GUI stand-in maps points with.
	public struct Matrix4x4
	{
		public Vector3 translation, scale;

		public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, Vector3.one); } }

		/// <summary>
		/// The rotation argument is dropped, so GUI.matrix can carry no rotation, unlike Unity's
		/// TRS, which builds a full matrix.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Matrix4x4 m;
			m.translation = pos;
			m.scale = s;
			return m;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	/// <summary>
	/// Only two keys, numbered 0 and 1, where Unity's KeyCode has many more, with Escape as 27, so
	/// a key stored or cast as an int does not match Unity's.
	/// </summary>
	public enum KeyCode { Escape, LeftArrow }

	/// <summary>
	/// MiddleCenter is 1 here but 4 in Unity's TextAnchor, which has nine members.
	/// </summary>
	public enum TextAnchor { UpperLeft, MiddleCenter }

	public enum FontStyle { Normal, Bold }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspectorAttribute : Attribute
	{
	}

	public static class Mathf
	{
		public static float PingPong(float t, float length)
		{
			t = Repeat(t, length * 2);
			return length - Math.Abs(t - length);
		}

		public static float Repeat(float t, float length)
		{
			return Clamp(t - (float)Math.Floor(t / length) * length, 0, length);
		}

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Abs(float a) { return Math.Abs(a); }
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01(float v) { return Clamp(v, 0, 1); }
	}

	// One generator with a fixed seed, so a run repeats.
	public static class Random
	{
		internal static System.Random rng = new System.Random(12345);

		public static float Range(float min, float max)
		{
			// NextDouble stays below 1, so max itself never comes out, unlike Unity's float Range,
			// whose max is inclusive.
			return min + (float)rng.NextDouble() * (max - min);
		}

		public static int Range(int min, int max)
		{
			return max <= min ? min : rng.Next(min, max);
		}
	}
}
