// Stand-in for the Unity engine: vectors, rotations and the maths and random helpers.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		/// <summary>
		/// Any index other than 0 or 1 gives z here; Unity throws for an index outside 0 to 2.
		/// </summary>
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public static class Mathf
	{
		public static float Sin(float f) { return (float)System.Math.Sin(f); }
		public static float Sqrt(float f) { return (float)System.Math.Sqrt(f); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max) { return generator.Next(min, max); }
		public static int RandomRange(int min, int max) { return Range(min, max); }
	}
}
