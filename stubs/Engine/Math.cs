// Stand-in for the game engine (UnityEngine): Vector3, Mathf and Time.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		/// <summary>
		/// Prints up to two decimals and drops trailing zeros, as (1, 0.5, 0); Unity prints a fixed
		/// count of decimals.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			if (t < 0f) t = 0f;
			if (t > 1f) t = 1f;
			return a + (b - a) * t;
		}
	}

	public static class Time
	{
		/// <summary>The last frame's step, scaled by timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}
}
