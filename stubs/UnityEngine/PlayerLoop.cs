// Stand-in for the Unity player's own loop: it makes a scene from the function the start
// registered under its name, and sends the scripts their messages frame by frame in Unity's
// order. Static fields live on from scene to scene, as in Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class PlayerLoop {
		static Dictionary<string, Action> makers = new Dictionary<string, Action> ();
		/// <summary>
		/// The objects of the scene being played, in the order they were made.
		/// </summary>
		public static List<GameObject> scene = new List<GameObject> ();
		internal static string next;

		public static void Register (string name, Action make) {
			makers[name] = make;
		}

		/// <summary>
		/// Makes the scene, then calls Awake on every script of an active object.
		/// </summary>
		public static void Load (string name) {
			Console.WriteLine ("scene " + name);
			scene = new List<GameObject> ();
			makers[name] ();
			foreach (MonoBehaviour script in Scripts (scene)) {
				if (script.gameObject.activeSelf) {
					Send (script, "Awake", null);
				}
			}
		}

		/// <summary>
		/// One frame: Start, the collision with touched if any, the rigidbodies' moves, Update,
		/// OnGUI; then the input of the frame is spent and a requested scene is loaded.
		/// </summary>
		public static void Frame (GameObject touched) {
			Time.deltaTime = Time.timeScale / 60;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts (scene)) {
				if (script.gameObject.activeSelf && script.enabled && !script.started) {
					script.started = true;
					Send (script, "Start", null);
				}
			}
			if (touched != null) {
				foreach (MonoBehaviour script in Scripts (new List<GameObject> { touched })) {
					if (Live (script)) {
						Send (script, "OnCollisionEnter", new Collision ());
						Send (script, "OnTriggerEnter", new Collider ());
					}
				}
			}
			foreach (GameObject owner in scene) {
				Rigidbody body = owner.GetComponent<Rigidbody> ();
				if (owner.activeSelf && body != null) {
					owner.transform.position += body.velocity * Time.deltaTime;
				}
			}
			Broadcast ("Update");
			GUI.BeginFrame ();
			Broadcast ("OnGUI");
			Input.pressed = false;
			Input.keyDown = KeyCode.None;
			GUI.typed = null;
			if (next != null) {
				string name = next;
				next = null;
				Load (name);
			}
		}

		static void Broadcast (string message) {
			foreach (MonoBehaviour script in Scripts (scene)) {
				if (Live (script)) {
					Send (script, message, null);
				}
			}
		}

		static bool Live (MonoBehaviour script) {
			return script.gameObject.activeSelf && script.enabled && script.started;
		}

		static List<MonoBehaviour> Scripts (List<GameObject> owners) {
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject owner in owners) {
				foreach (Component component in owner.components) {
					if (component is MonoBehaviour) {
						scripts.Add ((MonoBehaviour) component);
					}
				}
			}
			return scripts;
		}

		/// <summary>
		/// Finds the message by its name, private or public, as Unity does.
		/// </summary>
		static void Send (MonoBehaviour script, string message, object argument) {
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, argument == null ? null : new object[] { argument }, null);
			}
		}
	}
}
