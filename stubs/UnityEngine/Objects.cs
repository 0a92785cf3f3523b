// Stand-in for UnityEngine's objects and components (GameObject, Transform, Rigidbody, AudioSource,
// Camera, MonoBehaviour): the members the game's scripts call, with no renderer, no physics engine
// and no sound device. Art and sound are named placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class Texture : Object {}

	public class Font : Object {}

	public class AudioClip : Object {}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		bool active = true;
		public Transform transform;

		/// <summary>
		/// Joins the scene being played, as in Unity.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T) {
					return (T) component;
				}
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public Quaternion rotation { get { return Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z); } }

		public Vector3 InverseTransformPoint (Vector3 point) {
			return Quaternion.Inverse (rotation) * (point - position);
		}
	}

	/// <summary>
	/// Mass 1 and no gravity; the player loop moves the object by its velocity each frame.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;

		/// <summary>
		/// One fixed step of 0.02 s in Unity's default force mode.
		/// </summary>
		public void AddForce (float x, float y, float z) {
			velocity += new Vector3 (x, y, z) * 0.02f;
		}
	}

	/// <summary>
	/// Prints a line for each sound instead of playing it.
	/// </summary>
	public class AudioSource : Behaviour {
		public float volume = 1;
		public AudioClip clip;
		public bool loop;

		public void Play () {
			if (clip != null) {
				Console.WriteLine ("music " + clip.name);
			}
		}

		public void Stop () {
			Console.WriteLine ("music stopped");
		}

		public void PlayOneShot (AudioClip sound) {
			Console.WriteLine ("sound " + sound.name);
		}
	}

	/// <summary>
	/// A perspective camera with Unity's default vertical field of view of 60 degrees.
	/// </summary>
	public class Camera : Behaviour {
		public static Camera main {
			get {
				foreach (GameObject owner in PlayerLoop.scene) {
					Camera camera = owner.GetComponent<Camera> ();
					if (owner.activeSelf && camera != null) {
						return camera;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Screen x and y in pixels from the bottom left, z the distance ahead of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 point) {
			float halfHeight = point.z * (float) Math.Tan (Math.PI / 6);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 local = new Vector3 ((point.x / Screen.width * 2 - 1) * halfWidth, (point.y / Screen.height * 2 - 1) * halfHeight, point.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Collision {}

	public class Collider : Component {}
}
