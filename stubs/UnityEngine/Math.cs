// Stand-in for the Unity engine's math types (Vector3, Quaternion, Mathf, Rect, Color), which can't
// be had here: degrees, y up, z forward, as in Unity.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward {
			get { return new Vector3 (0, 0, 1); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	// A rotation kept as the Euler angles it was made from, each in 0..360.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (Mathf.Repeat (x, 360), Mathf.Repeat (y, 360), Mathf.Repeat (z, 360)) };
		}

		// Turns about z, then x, then y, as Unity does.
		public static Vector3 operator * (Quaternion rotation, Vector3 point)
		{
			double ax = rotation.eulerAngles.x * Math.PI / 180;
			double ay = rotation.eulerAngles.y * Math.PI / 180;
			double az = rotation.eulerAngles.z * Math.PI / 180;
			double x = point.x * Math.Cos (az) - point.y * Math.Sin (az);
			double y = point.x * Math.Sin (az) + point.y * Math.Cos (az);
			double z = y * Math.Sin (ax) + point.z * Math.Cos (ax);
			y = y * Math.Cos (ax) - point.z * Math.Sin (ax);
			return new Vector3 ((float)(x * Math.Cos (ay) + z * Math.Sin (ay)), (float)y, (float)(z * Math.Cos (ay) - x * Math.Sin (ay)));
		}
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		// Takes the short way round 360 degrees.
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = Repeat (b - a, 360);
			if (delta > 180) {
				delta -= 360;
			}
			return a + delta * Math.Clamp (t, 0, 1);
		}

		internal static float Repeat (float t, float length)
		{
			return t - (float)Math.Floor (t / length) * length;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black {
			get { return new Color (0, 0, 0, 1); }
		}

		public static Color white {
			get { return new Color (1, 1, 1, 1); }
		}
	}
}
