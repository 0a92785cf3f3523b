using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game as Program's Main does, on its own prefs file, and runs typed commands through
/// Program's command reader.
/// </summary>
static class Game {
	public const string Serve = "click 640 600\nmove 640 500\nwait 0.05";
	static string prefsFile;
	static StringWriter output = new StringWriter ();

	/// <summary>
	/// A first run on the given menu screen, with prefs lines "KEY\tVALUE".
	/// </summary>
	public static string Start (int screen, params string[] prefs) {
		prefsFile = Path.GetTempFileName ();
		File.WriteAllLines (prefsFile, prefs);
		return Again (screen);
	}

	/// <summary>
	/// The next run, on the prefs the last one left.
	/// </summary>
	public static string Again (int screen) {
		PlayerPrefs.Load (prefsFile);
		mainMenu.ScreenNo = screen;
		mainMenu.splashtime = 0;
		Time.timeScale = 1;
		colllisionDetection.hitTheBall = false;
		collisionDetection2.hitTheBall2 = false;
		collisionDetectionGround.balltipsCount = 777;
		Console.SetError (TextWriter.Null);
		Console.SetOut (output);
		Program.Begin ();
		return Run ("");
	}

	/// <summary>
	/// From the versus screen to the match's fifth frame or so.
	/// </summary>
	public static string Match (string commands) {
		Start (4);
		return Run ("wait 2.1\n" + commands);
	}

	/// <summary>
	/// What the commands printed.
	/// </summary>
	public static string Run (string commands) {
		Program.Run (new StringReader (commands));
		string printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	public static GameObject Find (string name) {
		return PlayerLoop.scene.Find (owner => owner.name == name);
	}
}
