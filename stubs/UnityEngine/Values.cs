// Stand-in for the Unity engine (not Unity's code): vectors, rotations, colours and the maths
// functions that the scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0f, 0f);
		public static Vector2 one => new Vector2(1f, 1f);

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

		public override string ToString() => Text.Of(x, y);
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 one => new Vector3(1f, 1f, 1f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString() => Text.Of(x, y, z);
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Vector4 operator +(Vector4 a, Vector4 b) => new Vector4(a.x + b.x, a.y + b.y, a.z + b.z, a.w + b.w);

		public override string ToString() => Text.Of(x, y, z, w);
	}

	/// <summary>Euler angles in degrees, applied about z, then x, then y.</summary>
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Quaternion Euler(Vector3 euler)
		{
			return Half(0, 1, 0, euler.y) * Half(1, 0, 0, euler.x) * Half(0, 0, 1, euler.z);
		}

		public Vector3 eulerAngles
		{
			get
			{
				var ex = MathF.Asin(Math.Clamp(-2f * (y * z - w * x), -1f, 1f));
				var ey = MathF.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
				var ez = MathF.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		private static Quaternion Half(float ax, float ay, float az, float degrees)
		{
			var half = degrees * MathF.PI / 360f;
			var s = MathF.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
		}

		private static float Degrees(float radians) => Mathf.Repeat(radians * 180f / MathF.PI, 360f);

		public override string ToString() => Text.Of(x, y, z, w);
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1f, 1f, 1f, 1f);

		public override string ToString() => "RGBA" + Text.Of(r, g, b, a);
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
		public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
		public static float PingPong(float t, float length) => length - Math.Abs(Repeat(t, length * 2f) - length);
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>From min up to max, max excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	internal static class Text
	{
		public static string Of(params float[] values)
		{
			return "(" + string.Join(", ", Array.ConvertAll(values, v => v.ToString("0.###", CultureInfo.InvariantCulture))) + ")";
		}
	}
}
