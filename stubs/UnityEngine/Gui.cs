// Stand-in for Unity's immediate-mode GUI (Unity does not run here): what OnGUI draws is kept as
// text lines in screen coordinates, and a pending tap makes the button under it return true.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static readonly List<string> drawn = new List<string>();
		internal static Vector2? tap;

		// A tap at a screen point, handled by the next frame's OnGUI.
		public static void Tap(float x, float y) { tap = new Vector2(x, y); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button " + style.name + " " + text, position);
			if (tap is Vector2 t && position.Contains(new Vector2((t.x - matrix.m03) / matrix.m00, (t.y - matrix.m13) / matrix.m11)))
			{
				tap = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style) { Draw("label " + text.Replace("\n", " "), position); }

		public static void DrawTexture(Rect position, Texture image) { Draw("texture " + image.name, position); }

		static void Draw(string what, Rect r)
		{
			drawn.Add($"{what.TrimEnd()} @{r.x * matrix.m00 + matrix.m03},{r.y * matrix.m11 + matrix.m13} {r.width * matrix.m00}x{r.height * matrix.m11}");
		}
	}

	public class GUIStyle
	{
		public string name = "";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public static class Screen
	{
		public static int width = 1024, height = 728;
	}

	// Translation and scale only: the scripts pass no rotation but Quaternion.identity.
	public struct Matrix4x4
	{
		public float m00, m11, m22, m03, m13, m23;
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) =>
			new Matrix4x4 { m00 = s.x, m11 = s.y, m22 = s.z, m03 = pos.x, m13 = pos.y, m23 = pos.z };
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUITexture : Component
	{
		public Texture texture;
	}
}
