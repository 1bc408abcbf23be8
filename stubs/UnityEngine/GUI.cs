// Stand-in for Unity's immediate-mode GUI: it draws nothing, but records what each frame shows,
// and lets a button take the frame's tap.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		// Set by the player for the behaviour whose OnGUI runs; the lowest is the front-most.
		public static int depth;

		// What this frame shows: one line a texture, button or label.
		internal static List<string> shown = new List<string>();

		// The point of this frame's tap, from the top left; null when there is none or a button took it.
		internal static Vector2? tap;

		public static void DrawTexture(Rect position, Texture image)
		{
			Show("texture", image == null ? "" : image.name, position);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image.name, null);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Show("button", text != "" || style == null ? text : style.name, position);
			if (tap == null || !position.Contains(tap.Value))
				return false;
			tap = null;
			return true;
		}

		public static void Label(Rect position, string text)
		{
			Show("label", text, position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Show("label", text, position);
		}

		static void Show(string kind, string name, Rect r)
		{
			shown.Add(string.Format("{0} \"{1}\" at {2:0} {3:0} size {4:0} {5:0}", kind, name, r.x, r.y, r.width, r.height));
		}
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;

		public static GUIStyle none = new GUIStyle { name = "none" };
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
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

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
}
