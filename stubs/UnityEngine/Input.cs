// Stand-in for the phone's screen and touch panel (Screen, Input, Touch): a 720 x 1280 portrait
// screen, and touches that the host sets for one frame at a time.
using System;

namespace UnityEngine {

	public enum ScreenOrientation { Portrait }

	public static class Screen {
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
		public static ScreenOrientation orientation { get; set; }
	}

	public enum TouchPhase { Began, Moved, Ended }

	public enum KeyCode { RightControl }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input {
		internal static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) {
			if (index < 0 || index >= touches.Length) throw new ArgumentException("Index out of bounds.");
			return touches[index];
		}

		// A phone has no keyboard and no mouse.
		public static bool GetKey(KeyCode key) { return false; }
		public static Vector3 mousePosition { get { return Vector3.zero; } }
	}
}
