// Stand-in for UnityEngine's immediate-mode GUI, screen, input and time (GUI, GUIStyle, GUISkin,
// Event, Screen, Input, Time): nothing is drawn; every GUI call is recorded as a line of the frame's
// screen, and input comes from the start's typed commands.
using System.Collections.Generic;

namespace UnityEngine {

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1));
		public static GUISkin skin = new GUISkin ();
		/// <summary>
		/// What the last frame's OnGUI calls drew, one line an item in drawing order.
		/// </summary>
		public static List<string> screen = new List<string> ();
		/// <summary>
		/// The text typed in this frame, or null.
		/// </summary>
		internal static string typed;
		static bool pressUsed;

		internal static void BeginFrame () {
			screen.Clear ();
			pressUsed = false;
		}

		public static void DrawTexture (Rect position, Texture image) {
			screen.Add ("texture " + image.name + " " + position);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			screen.Add ("label \"" + text + "\" " + position);
		}

		/// <summary>
		/// True in the frame of a press inside it; the first such button uses the press up.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			screen.Add ("button " + style.name + " " + position);
			Vector3 pointer = matrix.InverseMultiplyPoint (new Vector3 (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
			if (pressUsed || !Input.GetMouseButtonDown (0) || !position.Contains (pointer)) {
				return false;
			}
			pressUsed = true;
			return true;
		}

		public static string TextField (Rect position, string text, GUIStyle style) {
			if (typed != null) {
				text = typed;
			}
			screen.Add ("field \"" + text + "\" " + position);
			return text;
		}
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public string name = "";
		public GUIStyleState normal = new GUIStyleState ();
		public int fontSize;
		public Font font;

		public GUIStyle () {}

		public GUIStyle (GUIStyle other) {
			name = other.name;
			normal.textColor = other.normal.textColor;
			fontSize = other.fontSize;
			font = other.font;
		}
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	/// <summary>
	/// The event that OnGUI handles: here OnGUI runs once a frame, and that call is the repaint.
	/// </summary>
	public class Event {
		public static Event current = new Event ();
		public EventType type = EventType.Repaint;
	}

	public enum EventType {
		Repaint
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	public enum KeyCode {
		None,
		Escape
	}

	/// <summary>
	/// The pointer stays where it was last put; a press and a key last one frame.
	/// </summary>
	public static class Input {
		public static Vector3 mousePosition;
		internal static bool pressed;
		internal static KeyCode keyDown;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && pressed;
		}

		public static bool GetKeyDown (KeyCode key) {
			return key == keyDown;
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}
}
