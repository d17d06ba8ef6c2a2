// Stand-in for the Unity engine: the vector, rotation and number types that the game's scripts use, with the
// engine's conventions (left-handed, y up, angles in degrees, Euler angles applied z, then x, then y).
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);

		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);
		/// <summary>
		/// A zero vector gives NaN components here, where Unity returns the zero vector.
		/// </summary>
		public Vector3 normalized => this / magnitude;

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator / (Vector3 a, float d) => new Vector3 (a.x / d, a.y / d, a.z / d);

		public static float Angle (Vector3 from, Vector3 to)
		{
			// A zero-length vector gives NaN here, where Unity returns 0.
			float dot = (from.x * to.x + from.y * to.y + from.z * to.z) / (from.magnitude * to.magnitude);
			return MathF.Acos (Math.Clamp (dot, -1, 1)) * Mathf.Rad2Deg;
		}

		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4 (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Vector4 operator * (Vector4 a, float d) => new Vector4 (a.x * d, a.y * d, a.z * d, a.w * d);

		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			var a = axis.normalized * MathF.Sin (angle * Mathf.Deg2Rad / 2);
			return new Quaternion (a.x, a.y, a.z, MathF.Cos (angle * Mathf.Deg2Rad / 2));
		}

		public static Quaternion Euler (Vector3 euler) =>
			AngleAxis (euler.y, Vector3.up) * AngleAxis (euler.x, new Vector3 (1, 0, 0)) * AngleAxis (euler.z, Vector3.forward);

		public static Quaternion LookRotation (Vector3 forward) => Euler (new Vector3 (
			-MathF.Asin (forward.y / forward.magnitude) * Mathf.Rad2Deg, MathF.Atan2 (forward.x, forward.z) * Mathf.Rad2Deg, 0));

		public Vector3 eulerAngles => new Vector3 (
			Mathf.Repeat (MathF.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1)) * Mathf.Rad2Deg, 360),
			Mathf.Repeat (MathF.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y)) * Mathf.Rad2Deg, 360),
			Mathf.Repeat (MathF.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z)) * Mathf.Rad2Deg, 360));
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180;
		public const float Rad2Deg = 180 / MathF.PI;

		public static float Round (float f) => MathF.Round (f);

		public static float Repeat (float t, float length) => t - MathF.Floor (t / length) * length;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static Vector3 insideUnitSphere {
			get {
				Vector3 p;
				do
					p = new Vector3 (random.NextSingle () * 2 - 1, random.NextSingle () * 2 - 1, random.NextSingle () * 2 - 1);
				while (p.magnitude > 1);
				return p;
			}
		}
	}
}
