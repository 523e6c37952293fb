// Stand-in for the Unity 4 engine (UnityEngine): vectors, colours and the maths helpers the scripts call.
namespace UnityEngine
{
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

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 down
		{
			get { return new Vector3(0, -1, 0); }
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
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
	}

	public static class Mathf
	{
		// As in Unity, t is clamped to 0..1, so a large step lands on the target.
		public static float Lerp(float a, float b, float t)
		{
			t = System.Math.Clamp(t, 0f, 1f);
			return a + (b - a) * t;
		}

		public static float Floor(float f)
		{
			return (float)System.Math.Floor(f);
		}

		public static int FloorToInt(float f)
		{
			return (int)System.Math.Floor(f);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		// The upper bound is excluded, as in Unity's int overload.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
}
