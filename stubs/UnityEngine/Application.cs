// Stand-in for UnityEngine's Application, PlayerPrefs, Debug and Android bridge: a player on
// Android whose prefs live in a plain text file, whose log is standard error, and which has no
// Java side.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public enum RuntimePlatform {
		Android
	}

	public static class Application {
		internal static bool quit;

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>
		/// The scene is swapped at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name) {
			PlayerLoop.next = name;
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			quit = true;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}
	}

	/// <summary>
	/// One key and its value a line, tab between, written again on every change so that they last
	/// to the next run.
	/// </summary>
	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, string> values;

		static PlayerPrefs () {
			Load ("playerprefs.txt");
		}

		public static void Load (string file) {
			path = file;
			values = new Dictionary<string, string> ();
			if (File.Exists (path)) {
				foreach (string line in File.ReadAllLines (path)) {
					string[] pair = line.Split ('\t', 2);
					values[pair[0]] = pair.Length > 1 ? pair[1] : "";
				}
			}
		}

		public static string GetString (string key) {
			string value;
			return values.TryGetValue (key, out value) ? value : "";
		}

		public static void SetString (string key, string value) {
			values[key] = value;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pair in values) {
				lines.Add (pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines (path, lines);
		}

		public static int GetInt (string key) {
			int value;
			return int.TryParse (GetString (key), out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			SetString (key, value.ToString ());
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public class AndroidJavaObject {}

	/// <summary>
	/// There is no Java plug-in here: a plain object stands for what a static call would return.
	/// </summary>
	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) {}

		public T CallStatic<T> (string methodName) {
			return Activator.CreateInstance<T> ();
		}
	}
}
