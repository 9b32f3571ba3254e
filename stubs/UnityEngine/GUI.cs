// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUIStyle, GUISkin, GUIContent,
// GUIUtility): each control drawn in a frame is recorded with its rectangle on the screen and its
// content; a click the host sets for a frame presses the first Button under it, once, and text it
// types goes to the focused TextField.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum TextAnchor { UpperLeft, UpperCenter, MiddleLeft, MiddleCenter }

	public class GUIStyleState {
		public Texture2D background;
		public Color textColor = Color.white;
	}

	public class GUIStyle {
		public string name = "";
		public int fontSize = 14;
		public TextAnchor alignment = TextAnchor.UpperLeft;
		public bool wordWrap;
		public bool richText;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle() { }

		public GUIStyle(GUIStyle other) {
			name = other.name;
			fontSize = other.fontSize;
			alignment = other.alignment;
			wordWrap = other.wordWrap;
			richText = other.richText;
			normal = new GUIStyleState();
			normal.background = other.normal.background;
			normal.textColor = other.normal.textColor;
		}

		// A skin style by its name, such as "label".
		public static implicit operator GUIStyle(string styleName) { return GUI.skin.GetStyle(styleName); }

		// The wrapped lines of the text at this font size: a character is half the font size
		// wide, a line 1.2 times its height.
		public float CalcHeight(GUIContent content, float width) {
			int perLine = Math.Max(1, (int)(width / (fontSize * 0.5f)));
			int lines = 0;
			foreach (string para in (content.text ?? "").Split('\n')) {
				int len = 0, n = 1;
				foreach (string word in para.Split(' ')) {
					if (len > 0 && wordWrap && len + 1 + word.Length > perLine) {
						n++;
						len = word.Length;
					} else {
						len += (len > 0 ? 1 : 0) + word.Length;
					}
				}
				lines += n;
			}
			return lines * fontSize * 1.2f;
		}
	}

	public class GUISkin {
		public GUIStyle box = Named("box");
		public GUIStyle button = Named("button");
		public GUIStyle label = Named("label");
		public GUIStyle textField = Named("textfield");

		static GUIStyle Named(string name) { GUIStyle s = new GUIStyle(); s.name = name; return s; }

		public GUIStyle GetStyle(string styleName) {
			foreach (GUIStyle s in new GUIStyle[] { box, button, label, textField }) {
				if (string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
			}
			return label;
		}
	}

	public class GUIContent {
		public string text = "";
		public Texture image;

		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }

		public static GUIContent none { get { return new GUIContent(); } }
	}

	public static class GUIUtility {
		/// <summary>
		/// Always 0 in this stub. Unity returns the ID of the control that is currently active,
		/// such as a button being pressed, and gives 0 only when no control is active.
		/// </summary>
		public static int hotControl { get { return 0; } }
	}

	public static class GUI {
		public delegate void WindowFunction(int id);

		// A control drawn in the last frame, for the host's screen.
		public class Control {
			public string kind;
			public Rect rect;
			public string content;
			public Color color;
		}

		public static GUISkin skin = new GUISkin();
		public static Color color = Color.white;

		internal static List<Control> drawn = new List<Control>();
		internal static Vector2? click;
		internal static string typed;
		internal static string focused;

		static Vector2 offset;
		static Rect clip = new Rect(0, 0, Screen.width, Screen.height);
		static Stack<Vector2> offsets = new Stack<Vector2>();
		static Stack<Rect> clips = new Stack<Rect>();

		internal static void Reset() {
			skin = new GUISkin();
			color = Color.white;
			drawn.Clear();
			click = null;
			typed = null;
			focused = null;
			offset = Vector2.zero;
			clip = new Rect(0, 0, Screen.width, Screen.height);
			offsets.Clear();
			clips.Clear();
		}

		static Rect Record(string kind, Rect r, string content) {
			Rect s = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
			if (s.Overlaps(clip)) {
				Control c = new Control();
				c.kind = kind;
				c.rect = s;
				c.content = content ?? "";
				c.color = color;
				drawn.Add(c);
			}
			return s;
		}

		static bool Hit(Rect s) {
			if (click == null || !s.Contains(click.Value) || !clip.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		static string Name(Texture t) { return t == null ? "" : t.name; }

		/// <summary>
		/// The style argument of each drawing method here is ignored, and the recorded control
		/// keeps only GUI.color; Unity renders with the style's font, colors and alignment.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style) { return Hit(Record("Button", position, text)); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Hit(Record("Button", position, Name(image))); }

		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Record("Label", position, Name(image)); }

		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Record("Box", position, Name(image)); }
		public static void Box(Rect position, GUIContent content) { Record("Box", position, content.text); }

		/// <summary>
		/// Focus is keyed by the field's screen position, so two fields drawn at the same x and y
		/// share it, and only a click on the field sets it. Unity tracks keyboard focus by control
		/// ID in GUIUtility.keyboardControl.
		/// </summary>
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) {
			Rect s = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			string key = s.x + "," + s.y;
			if (Hit(s)) focused = key;
			if (focused == key && typed != null) {
				text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
				typed = null;
			}
			Record("TextField", position, text);
			return text;
		}

		// Calls the window's function at once, inside the window's rectangle.
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) {
			Rect s = Record("Window", clientRect, text);
			Push(new Vector2(s.x, s.y), s);
			try {
				func(id);
			} finally {
				Pop();
			}
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) {
			scrollPosition.x = Math.Max(0, Math.Min(scrollPosition.x, viewRect.width - position.width));
			scrollPosition.y = Math.Max(0, Math.Min(scrollPosition.y, viewRect.height - position.height));
			Rect s = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			Push(new Vector2(s.x - scrollPosition.x, s.y - scrollPosition.y), s);
			return scrollPosition;
		}

		public static void EndScrollView() { Pop(); }

		static void Push(Vector2 o, Rect r) {
			offsets.Push(offset);
			clips.Push(clip);
			offset = o;
			float x0 = Math.Max(clip.x, r.x), y0 = Math.Max(clip.y, r.y);
			float x1 = Math.Min(clip.x + clip.width, r.x + r.width), y1 = Math.Min(clip.y + clip.height, r.y + r.height);
			clip = new Rect(x0, y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0));
		}

		static void Pop() {
			offset = offsets.Pop();
			clip = clips.Pop();
		}
	}
}
