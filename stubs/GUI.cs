// Stand-in for the engine (UnityEngine): immediate-mode GUI and the values it draws with. Nothing is
// rendered: each element drawn in an OnGUI pass is recorded in Engine.Pass for the host to print.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		/// <summary>
		/// t is clamped to 0..1.
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString () {
			// Prints each float in full, where Unity rounds each to a fixed number of decimals.
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f, 1); } }
		public static Color green { get { return new Color (0, 1, 0, 1); } }

		public override string ToString () {
			// Prints the floats in full, where Unity gives each three decimals.
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public class Texture : Object {
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public string name = "";
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI {
		public static GUISkin skin;

		/// <summary>
		/// True once, in the pass after the host clicked inside the rect.
		/// </summary>
		public static bool Button (Rect position, string text) {
			// Unity draws a button that is given no style in GUI.skin's button style; here it is
			// recorded with no style name and no colour.
			return Button (position, text, null);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			Draw ("button", position, text, style);
			if (Engine.clicking && position.Contains (new Vector3 (Engine.clickX, Engine.clickY, 0))) {
				Engine.clicking = false;
				return true;
			}
			return false;
		}

		public static void Box (Rect position, string text) {
			Draw ("box", position, text, null);
		}

		public static void Box (Rect position, string text, GUIStyle style) {
			Draw ("box", position, text, style);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Draw ("label", position, text, style);
		}

		public static void DrawTexture (Rect position, Texture image) {
			Draw ("texture", position, image == null ? "" : image.name, null);
		}

		static void Draw (string kind, Rect rect, string text, GUIStyle style) {
			Engine.Pass.Add (new DrawnElement {
				kind = kind, rect = rect, text = text,
				style = style == null ? "" : style.name,
				color = style == null ? (Color?)null : style.normal.textColor
			});
		}
	}
}
