// Stand-in for the Unity engine, not Unity's own code: the value types and helpers the scripts use.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}

		static Quaternion About(float degrees, float x, float y, float z)
		{
			var half = degrees * System.Math.PI / 360;
			var s = (float)System.Math.Sin(half);
			return new Quaternion(x * s, y * s, z * s, (float)System.Math.Cos(half));
		}

		// Unity's order: about z, then x, then y.
		internal static Quaternion Euler(float x, float y, float z) => About(y, 0, 1, 0) * About(x, 1, 0, 0) * About(z, 0, 0, 1);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		// Halves go to the even number.
		public static int RoundToInt(float f) => (int)System.Math.Round(f);
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>
		/// NextDouble never returns 1, so this value lies in [0, 1), unlike Unity's Random.value,
		/// which can return 1.
		/// </summary>
		public static float value => (float)generator.NextDouble();

		public static void InitState(int seed) => generator = new System.Random(seed);
	}

	public static class Time
	{
		/// <summary>
		/// This is fixed at one sixtieth, unlike Unity, which gives each frame's measured time, so
		/// every wait of n frames here is exactly n/60 seconds.
		/// </summary>
		public static float deltaTime => 1f / 60;
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.Error.WriteLine(message);
	}
}
