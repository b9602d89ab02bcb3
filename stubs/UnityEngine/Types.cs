// Stand-in for the Unity engine (not Unity): the value types and small static classes the scripts
// call (Vector3, Quaternion kept as Euler angles, Color, Rect, Time, Screen, Mathf, Random, GUI),
// only their called members.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation { }

	public static class Time
	{
		/// <summary>Frames are fixed: 1/30 s of simulated time each.</summary>
		public static float deltaTime { get { return 1f / 30f; } }
	}

	public static class Screen
	{
		public static int width { get { return 640; } }

		public static int height { get { return 960; } }
	}

	public static class Mathf
	{
		public static int Max(int a, int b) { return Math.Max(a, b); }
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random(1);

		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class GUI
	{
		/// <summary>Nothing is drawn here: the field keeps its text.</summary>
		public static string TextField(Rect position, string text) { return text; }
	}
}
