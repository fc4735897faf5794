// Part of the plain stand-in for the Unity engine: immediate-mode GUI calls are recorded for the
// frame (Host.Drawn) so that the host can print the screen, and a button answers the host's click.
namespace UnityEngine
{
	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle {
		public string name;
		public int fontSize;
	}

	public class GUISkin {
		public GUIStyle[] customStyles;
	}

	// One thing drawn: its kind (button, texture, box or label), what it shows and where.
	public record Drawing (string kind, string what, Rect rect);

	public static class GUI {
		public static GUISkin skin;

		public static bool Button (Rect position, string text) {
			return Host.Draw("button", position, text, null, null);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Host.Draw("button", position, text, null, style);
		}

		public static bool Button (Rect position, Texture image, GUIStyle style) {
			return Host.Draw("button", position, null, image, style);
		}

		public static void DrawTexture (Rect position, Texture image) {
			Host.Draw("texture", position, null, image, null);
		}

		public static void Box (Rect position, string text, GUIStyle style) {
			Host.Draw("box", position, text, null, style);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Host.Draw("label", position, text, null, style);
		}
	}
}
