// Stand-in of the Unity 4 engine, not Unity itself: only the members that the game's scripts call,
// and the player loop (Engine) through which the example host lays out scenes and runs frames.
// Nothing is drawn or heard: sounds, links and quitting are printed as lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode { None, Escape }

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float this [int axis] => axis == 0 ? x : axis == 1 ? y : z;
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 down => new Vector3 (0, -1, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator - (Vector3 a) => a * -1;
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public struct Color {
		public float r, g, b;

		public Color (float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color red => new Color (1, 0, 0);
		public static Color green => new Color (0, 1, 0);
		public static Color blue => new Color (0, 0, 1);
		public static Color cyan => new Color (0, 1, 1);
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public class Object {
		public string name;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		// An object counts as active only while it and all its parents are.
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		public Component AddComponent (Type type) {
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => (T)GetComponent (typeof (T));
		public Component GetComponent (Type type) => components.Find (type.IsInstanceOfType);
		public Component GetComponent (string type) => components.Find (c => c.GetType ().Name == type);
		public T[] GetComponents<T> () where T : Component => components.OfType<T> ().ToArray ();

		// The first active object of that name, as in Unity.
		public static GameObject Find (string name) => Engine.objects.Find (o => o.name == name && o.activeInHierarchy);

		// Calls the method of that name, private or public, on each script of this object.
		public void SendMessage (string methodName, object value) {
			foreach (var script in GetComponents<MonoBehaviour> ())
				script.Call (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Component GetComponent (string type) => gameObject.GetComponent (type);
	}

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		Vector3 localPosition;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public int GetChildCount () => children.Count;
		public Transform GetChild (int index) => children [index];
		// Objects here are never rotated, so a local direction is also the world direction.
		public Vector3 TransformDirection (Vector3 direction) => direction;
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public AudioSource audio => gameObject.GetComponent<AudioSource> ();

		public static void print (object message) {
			Debug.Log (message);
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}

		// Start, Update and the collision and trigger messages are private in the scripts, so
		// they are found by name, as Unity does.
		internal void Call (string methodName, object value = null) {
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
		}
	}

	public class Camera : Component {
		public static Camera main => Engine.objects.Find (o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera> () != null)?.GetComponent<Camera> ();

		// The screen is the camera's x-y plane: the ray starts at the point and looks along +z.
		public Ray ScreenPointToRay (Vector3 position) => new Ray (new Vector3 (position.x, position.y, transform.position.z), Vector3.forward);
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine ("sound " + clip.name);
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Mathf {
		public static float Floor (float f) => (float)Math.Floor (f);
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void DrawRay (Vector3 start, Vector3 direction, Color color) {
		}
	}

	// The host presses a key or a mouse button for one frame.
	public static class Input {
		public static Vector3 mousePosition;
		public static int mouseButtonDown = -1;
		public static KeyCode keyDown;

		public static bool GetMouseButtonDown (int button) => button == mouseButtonDown;
		public static bool GetKeyDown (KeyCode key) => key == keyDown;
	}

	// Saved in memory for the run of the host; a key never set reads 0.
	public static class PlayerPrefs {
		public static readonly Dictionary<string, int> saved = new Dictionary<string, int> ();

		public static bool HasKey (string key) => saved.ContainsKey (key);

		public static int GetInt (string key) {
			int value;
			saved.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			saved [key] = value;
		}

		public static void Save () {
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// The scene changes at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.nextScene = name;
		}

		public static void LoadLevel (int index) {
			LoadLevel (Engine.scenes [index]);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("url " + url);
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) => Raycast (ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);

		// The nearest box collider of an active object within the distance, triggers included. A
		// ray that starts inside a box does not hit it.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit { distance = distance };
			foreach (var o in Engine.objects) {
				var box = o.GetComponent<BoxCollider> ();
				if (box == null || !o.activeInHierarchy)
					continue;
				var center = o.transform.position;
				float near = 0, far = float.PositiveInfinity;
				bool inside = true;
				for (int axis = 0; axis < 3; axis++) {
					float start = origin [axis] - center [axis], half = box.size [axis] / 2, step = direction [axis];
					inside &= Math.Abs (start) < half;
					if (step == 0) {
						if (Math.Abs (start) > half)
							far = -1;
						continue;
					}
					float enter = (-half - start) / step, leave = (half - start) / step;
					near = Math.Max (near, Math.Min (enter, leave));
					far = Math.Min (far, Math.Max (enter, leave));
				}
				if (!inside && near <= far && near <= hitInfo.distance) {
					hitInfo.collider = box;
					hitInfo.distance = near;
				}
			}
			return hitInfo.collider != null;
		}
	}

	// The player loop that the host drives: scene loads, frames and coroutines.
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static string[] scenes;
		public static bool quit;
		internal static string nextScene;
		static Action<string> layOut;
		static readonly List<Routine> routines = new List<Routine> ();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
		}

		// Starts a fresh run at the first scene; layOut builds the objects of a scene by name.
		public static void Start (string[] sceneList, Action<string> sceneLayout) {
			scenes = sceneList;
			layOut = sceneLayout;
			quit = false;
			nextScene = null;
			PlayerPrefs.saved.Clear ();
			Time.timeScale = 1;
			Load (scenes [0]);
		}

		// Drops the old scene, builds the new one and runs one frame at once, so every Start has run.
		static void Load (string scene) {
			objects.Clear ();
			routines.Clear ();
			Application.loadedLevel = Array.IndexOf (scenes, scene);
			layOut (scene);
			Frame (0);
			Console.WriteLine ("scene " + scene);
		}

		// One frame of that many seconds: each Start due, then each Update, then the coroutines.
		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			var scripts = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
			foreach (var script in scripts) {
				if (!script.started && script.gameObject.activeInHierarchy) {
					script.started = true;
					script.Call ("Start");
				}
			}
			foreach (var script in scripts) {
				if (script.started && script.gameObject.activeInHierarchy)
					script.Call ("Update");
			}
			foreach (var routine in routines.ToArray ()) {
				if (routine.owner.gameObject.activeInHierarchy && (routine.wait -= Time.deltaTime) <= 0)
					Step (routine);
			}
			Input.mouseButtonDown = -1;
			Input.keyDown = KeyCode.None;
			if (nextScene != null) {
				string scene = nextScene;
				nextScene = null;
				Load (scene);
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			var routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Step (routine);
		}

		// Runs the coroutine to its next yield; WaitForSeconds counts scaled game time.
		static void Step (Routine routine) {
			if (routine.body.MoveNext ())
				routine.wait = (routine.body.Current as WaitForSeconds)?.seconds ?? 0;
			else
				routines.Remove (routine);
		}
	}
}
