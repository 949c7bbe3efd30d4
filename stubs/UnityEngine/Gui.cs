// Stand-in for Unity's engine: the immediate-mode GUI, which records what each call draws in the
// frame for the host to print, and answers the host's click; and GUIText.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TextAlignment { Left, Center }
	public enum TextAnchor { UpperLeft }
	public enum ImagePosition { ImageLeft, ImageAbove }

	public class Font : Object {}

	public class GUIStyle {
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
		public ImagePosition imagePosition;
	}

	public class GUISkin {
		public GUIStyle toggle = new GUIStyle();
	}

	public class GUIText : Component {
		public string text;
		public TextAlignment alignment;
		public int fontSize;
	}

	// One control drawn in the frame; hidden when GUI.color made it invisible.
	public record Drawn(string kind, Rect rect, string text, bool on, bool hidden);

	public static class GUI {
		public static Color color;
		public static GUISkin skin;
		public static readonly List<Drawn> drawn = new List<Drawn>();
		internal static (float x, float y)? click;

		internal static void Reset() {
			color = Color.white;
			skin = new GUISkin();
			drawn.Clear();
			click = null;
		}

		public static void Label(Rect rect, string text, GUIStyle style) {
			drawn.Add(new Drawn("label", rect, text, false, color.a == 0));
		}

		public static bool Button(Rect rect, string text, GUIStyle style) => Draw("button", rect, text, false);
		public static bool RepeatButton(Rect rect, string text) => Draw("button", rect, text, false);
		public static bool RepeatButton(Rect rect, string text, GUIStyle style) => Draw("button", rect, text, false);
		public static bool Toggle(Rect rect, bool value, string text) => value != Draw("toggle", rect, text, value);

		// The first control drawn under the click takes it, invisible ones too.
		static bool Draw(string kind, Rect rect, string text, bool on) {
			var hit = click is (var x, var y) && rect.Contains(x, y);
			if (hit) click = null;
			drawn.Add(new Drawn(kind, rect, text, on != hit, color.a == 0));
			return hit;
		}
	}
}
