// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI); it is not Unity. It holds only the
// members that src/ calls, plus the little that a host (example/, tests/) needs to run the scripts:
// Engine.Frame, Engine.scene, Engine.Reset (tests), Input.held and Input.down, Application.levels and
// Application.build.
// No renderer, no gravity, no collision response.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public enum KeyCode { E, N, O, P, X }

	[Flags]
	public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionZ = 8, FreezeRotation = 112 }

	public class Object {
		public string name;

		/// <summary>Copies a GameObject with its components, active, at position; fields that pointed
		/// at the original or its components point at the copy's.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			foreach (var c in source.components.Skip(1)) {
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (var c in copy.components)
				foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					var value = f.GetValue(c);
					if (value == source)
						f.SetValue(c, copy);
					else if (value is Component k && k.gameObject == source)
						f.SetValue(c, copy.components[source.components.IndexOf(k)]);
				}
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>Removes the GameObject from the scene at the end of the frame t seconds of game time on.</summary>
		public static void Destroy(Object obj, float t) { Engine.destroying.Add(((GameObject)obj, Engine.time + t)); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		public Vector3 position;
		public Vector3 up { get { return new Vector3(0, 1, 0); } }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public List<Component> components = new List<Component>();

		/// <summary>Puts a new object, with its Transform, in the running scene.</summary>
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeInHierarchy { get { return activeSelf; } }
		public bool active { get { return activeSelf; } set { activeSelf = value; } }
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>Adds a component; a script's Awake runs then.</summary>
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			Engine.Send(c, "Awake");
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject Find(string name) { return Engine.scene.Find(g => g.activeSelf && g.name == name); }
	}

	/// <summary>A box of size at its transform's position.</summary>
	public class Collider : Component {
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(Collider other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
				&& Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
				&& Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
		}
	}

	public class Collision {
		public Collider collider;
	}

	/// <summary>Mass 1: a force changes velocity by force x deltaTime.</summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public void AddForce(Vector3 force) { velocity = velocity + force * Time.deltaTime; }
	}

	public class Animator : Component {
		public void SetTrigger(string name) { Debug.Log(gameObject.name + ": Animator trigger " + name); }
	}

	public static class Time {
		public static float deltaTime = 0.02f;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	/// <summary>Keys by name ("left", "right", "x", ...): held ones stay down, down ones are pressed this frame.</summary>
	public static class Input {
		public static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();
		public static Vector3 acceleration;
		public static bool GetKey(string name) { return held.Contains(name) || down.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLower()); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString().ToLower()); }
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static int GetInt(string key) { return prefs.GetValueOrDefault(key); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void DeleteKey(string key) { prefs.Remove(key); }
	}

	/// <summary>The host gives the build's scene names in order (levels) and builds a named scene (build).</summary>
	public static class Application {
		public static string[] levels = new string[0];
		public static Action<string> build;
		public static int loadedLevel;

		public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(levels, name)); }

		public static void LoadLevel(int index) {
			var name = levels[index];
			Engine.scene.Clear();
			loadedLevel = index;
			Debug.Log("LoadLevel: " + name);
			build(name);
		}
	}

	/// <summary>The running scene and the frame step that the host calls.</summary>
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		internal static float time;
		internal static List<(GameObject, float)> destroying = new List<(GameObject, float)>();
		static HashSet<Component> started = new HashSet<Component>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		/// <summary>Start for new scripts, FixedUpdate, the physics step, Update; then time advances,
		/// due Destroy calls are carried out and keys pressed this frame are released.</summary>
		public static void Frame() {
			Each("Start", true);
			Each("FixedUpdate", false);
			Physics();
			Each("Update", false);
			time += Time.deltaTime;
			foreach (var d in destroying.Where(due => due.Item2 <= time).ToList()) {
				scene.Remove(d.Item1);
				destroying.Remove(d);
			}
			Input.down.Clear();
		}

		/// <summary>A fresh scene, with no keys held and no PlayerPrefs.</summary>
		public static void Reset() {
			scene.Clear();
			destroying.Clear();
			contacts.Clear();
			Input.held.Clear();
			Input.down.Clear();
			Input.acceleration = new Vector3();
			PlayerPrefs.prefs.Clear();
		}

		internal static void Send(Component c, string message, params object[] args) {
			var method = c.GetType().GetMethod(message);
			if (method != null)
				method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static void Send(GameObject g, string message, object arg) {
			foreach (var c in g.components.ToArray())
				Send(c, message, arg);
		}

		// Scripts of active objects still in the scene; Start once each, the other messages after it.
		static void Each(string message, bool starting) {
			foreach (var g in scene.ToArray())
				foreach (var c in g.components.ToArray())
					if (g.activeSelf && scene.Contains(g) && (starting ? started.Add(c) : started.Contains(c)))
						Send(c, message);
		}

		static void Physics() {
			foreach (var g in scene.Where(o => o.activeSelf)) {
				var body = g.GetComponent<Rigidbody>();
				if (body == null)
					continue;
				var p = g.transform.position + body.velocity * Time.deltaTime;
				if ((body.constraints & RigidbodyConstraints.FreezePositionX) != 0)
					p.x = g.transform.position.x;
				if ((body.constraints & RigidbodyConstraints.FreezePositionZ) != 0)
					p.z = g.transform.position.z;
				g.transform.position = p;
			}
			var colliders = scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null) && a.Overlaps(b))
						now.Add((a, b));
				}
			foreach (var pair in now)
				Touch(pair, contacts.Contains(pair) ? "Stay" : "Enter");
			foreach (var pair in contacts.Where(p => !now.Contains(p)))
				Touch(pair, "Exit");
			contacts = now;
		}

		// OnTrigger... with the other collider if either is a trigger, else OnCollision... with a Collision.
		static void Touch((Collider a, Collider b) pair, string phase) {
			bool trigger = pair.a.isTrigger || pair.b.isTrigger;
			string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
			Send(pair.a.gameObject, message, trigger ? (object)pair.b : new Collision { collider = pair.b });
			Send(pair.b.gameObject, message, trigger ? (object)pair.a : new Collision { collider = pair.a });
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
