// The start: it does the Unity player's part for the two scenes, making their objects from the
// game's own scripts, then runs frames from commands typed on standard input.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program {

	public static void Main (string[] args) {
		Begin ();
		Run (Console.In);
	}

	/// <summary>
	/// Registers the scenes that the scripts load by name and loads the menu.
	/// </summary>
	public static void Begin () {
		Application.quit = false;
		PlayerLoop.Register ("mainGui", MainGui);
		PlayerLoop.Register ("Table tenis", TableTenis);
		PlayerLoop.Load ("mainGui");
	}

	/// <summary>
	/// Reads one command a line until the input ends or the game quits.
	/// </summary>
	public static void Run (TextReader input) {
		string line;
		while (!Application.quit && (line = input.ReadLine ()) != null) {
			Command (line.Split ('#')[0].Trim ());
		}
	}

	static void Command (string line) {
		if (line == "") {
			return;
		}
		string[] words = line.Split (' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		switch (words[0]) {
		case "click":
			Input.pressed = true;
			Point (rest);
			break;
		case "move":
			Point (rest);
			break;
		case "key":
			Input.keyDown = Enum.Parse<KeyCode> (rest);
			PlayerLoop.Frame (null);
			break;
		case "type":
			GUI.typed = rest;
			PlayerLoop.Frame (null);
			break;
		case "collide":
			PlayerLoop.Frame (PlayerLoop.scene.Find (owner => owner.name == rest));
			break;
		case "wait":
			for (int frame = (int) Math.Round (float.Parse (rest, CultureInfo.InvariantCulture) * 60); frame > 0; frame--) {
				PlayerLoop.Frame (null);
			}
			break;
		case "show":
			GUI.screen.ForEach (Console.WriteLine);
			foreach (GameObject owner in PlayerLoop.scene) {
				if (owner.activeSelf) {
					Rigidbody body = owner.GetComponent<Rigidbody> ();
					Console.WriteLine ("object " + owner.name + " position " + owner.transform.position + " rotation " + owner.transform.eulerAngles + (body != null ? " velocity " + body.velocity : ""));
				}
			}
			break;
		default:
			Console.WriteLine ("commands: click X Y, move X Y, key NAME, type TEXT, collide NAME, wait SECONDS, show");
			break;
		}
	}

	/// <summary>
	/// One frame with the pointer at screen pixel X, Y from the top left.
	/// </summary>
	static void Point (string xy) {
		string[] numbers = xy.Split (' ');
		Input.mousePosition = new Vector3 (float.Parse (numbers[0], CultureInfo.InvariantCulture), Screen.height - float.Parse (numbers[1], CultureInfo.InvariantCulture), 0);
		PlayerLoop.Frame (null);
	}

	static void MainGui () {
		GameObject menu = new GameObject ("mainGui");
		Add<mainMenu> (menu);
		Add<GoogleMobileAdsDemoScript> (menu);
		menu.AddComponent<AudioSource> ();
	}

	static void TableTenis () {
		GameObject mainCamera = new GameObject ("Main Camera");
		GameObject ball = new GameObject ("ball");
		GameObject shadow = new GameObject ("shadow");
		GameObject ballAbove = new GameObject ("ballAbove");
		GameObject racket1 = new GameObject ("Racket1");
		GameObject racket2 = new GameObject ("Racket2");
		GameObject tableDummy = new GameObject ("tableDummy");
		GameObject tableOriginal = new GameObject ("tableOriginal");
		GameObject net = new GameObject ("net");
		GameObject floor = new GameObject ("floor");
		ball.transform.position = new Vector3 (-0.09f, 5.58442f, 3.433305f);
		racket2.transform.position = new Vector3 (0, 5.4f, 13);

		mainCamera.AddComponent<Camera> ();
		cameraScript view = Add<cameraScript> (mainCamera);
		view.ball = ball;
		view.Racket1 = racket1;
		view.Racket2 = racket2;
		view.tableDummy = tableDummy;
		view.tableOriginal = tableOriginal;
		Add<SplineController> (mainCamera);
		Add<SplineInterpolator> (mainCamera);
		mainCamera.AddComponent<AudioSource> ();

		hit play = Add<hit> (ball);
		play.Racket = racket1;
		play.racket2 = racket2;
		play.ballAbove = ballAbove;
		play.cameraMain = mainCamera;
		play.shadow = shadow;
		ball.AddComponent<Rigidbody> ();
		ball.AddComponent<AudioSource> ();

		RacketMomentController racket = Add<RacketMomentController> (racket1);
		racket.Racket = racket1;
		racket.Racket2 = racket2;
		Add<colllisionDetection> (racket1);
		Add<collisionDetection2> (racket2);

		Add<collisionDetectionGround> (tableOriginal).ball = ball;
		tableOriginal.AddComponent<AudioSource> ();
		Add<FoulFinder> (net);
		net.AddComponent<AudioSource> ();
		Add<foulFinderGround> (floor).ball = ball;
		floor.AddComponent<AudioSource> ();
	}

	/// <summary>
	/// Adds a script, and a blank placeholder named after its field for each texture, font, sound
	/// and skin left empty: ten textures for a texture array, one for each country, and 49 custom
	/// styles for a skin.
	/// </summary>
	static T Add<T> (GameObject owner) where T : MonoBehaviour, new () {
		T script = owner.AddComponent<T> ();
		foreach (FieldInfo field in typeof(T).GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			if (field.GetValue (script) != null) {
				continue;
			}
			if (field.FieldType == typeof(Texture[])) {
				Texture[] textures = new Texture[10];
				for (int i = 0; i < textures.Length; i++) {
					textures[i] = new Texture { name = field.Name + "[" + i + "]" };
				}
				field.SetValue (script, textures);
			} else if (field.FieldType == typeof(GUISkin)) {
				GUISkin skin = new GUISkin { name = field.Name, customStyles = new GUIStyle[49] };
				for (int i = 0; i < skin.customStyles.Length; i++) {
					skin.customStyles[i] = new GUIStyle { name = "customStyles[" + i + "]" };
				}
				field.SetValue (script, skin);
			} else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Font) || field.FieldType == typeof(AudioClip)) {
				UnityEngine.Object art = (UnityEngine.Object) Activator.CreateInstance (field.FieldType);
				art.name = field.Name;
				field.SetValue (script, art);
			}
		}
		return script;
	}
}
