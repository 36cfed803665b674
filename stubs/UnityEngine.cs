// A plain stand-in for the game engine that SelectMe.cs was written for; it is not that engine. It holds
// only what the project's scripts and the iTween replacement call, and the frame loop (Engine) that the
// host drives in the engine's place. There is no renderer, no audio device and no parenting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.iOS {
	// SelectMe only names this namespace; a type keeps it in the built library.
	class Empty {}
}

namespace UnityEngine.UI {
	// SelectMe only names this namespace; a type keeps it in the built library.
	class Empty {}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>
		/// Takes effect at the end of the frame, when Engine destroys the current scene.
		/// </summary>
		public static void LoadScene (string sceneName) {
			Engine.nextScene = sceneName;
		}
	}
}

namespace UnityEngine {
	/// <summary>
	/// The engine's part, driven by the host: Frame runs one fixed step of game time.
	/// </summary>
	public static class Engine {
		public const double Step = 0.02;
		public static string ActiveScene;
		// Called with the new scene's name once a LoadScene has taken effect, so the host can build it.
		public static Action<string> SceneLoaded;
		internal static double time;
		internal static string nextScene;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		// Invokes, coroutines and moves: each step answers the seconds until it runs again, or -1 when done.
		static readonly List<(double due, Func<double> step)> timers = new List<(double, Func<double>)>();

		public static IEnumerable<GameObject> Objects { get { return objects; } }

		/// <summary>
		/// Starts a new run in the named scene: no objects, timers, presses or saved prefs.
		/// </summary>
		public static void Reset (string scene) {
			objects.Clear();
			timers.Clear();
			PlayerPrefs.ints.Clear();
			PlayerPrefs.strings.Clear();
			Input.mouseDown = false;
			time = 0;
			nextScene = null;
			ActiveScene = scene;
		}

		/// <summary>
		/// Presses the mouse at (x, y) pixels, bottom left origin, for the next frame.
		/// </summary>
		public static void Tap (float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.mouseDown = true;
		}

		public static void Run (double seconds) {
			for (long frames = (long)Math.Round(seconds / Step); frames > 0; frames--) {
				Frame();
			}
		}

		public static void Frame () {
			time += Step;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour script in scripts) {
				if (!script.started && script.isActiveAndEnabled) {
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (script.started && script.isActiveAndEnabled) {
					Call(script, "Update");
				}
			}
			for (int i = 0, count = timers.Count; i < count; i++) {
				if (timers[i].due <= time + 1e-6) {
					double next = timers[i].step();
					timers[i] = (next < 0 ? double.NaN : time + next, timers[i].step);
				}
			}
			timers.RemoveAll(t => double.IsNaN(t.due));
			Input.mouseDown = false;
			if (nextScene != null) {
				objects.Clear();
				timers.Clear();
				ActiveScene = nextScene;
				nextScene = null;
				if (SceneLoaded != null) {
					SceneLoaded(ActiveScene);
				}
			}
		}

		internal static void Schedule (double seconds, Func<double> step) {
			timers.Add((time + seconds, step));
		}

		internal static void Call (MonoBehaviour script, string methodName) {
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class Object {}

	public class GameObject : Object {
		public string name;
		public string tag;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return active; } }

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.objects.Find(o => o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	// There is no parenting: the position is both the local and the world position.
	public class Transform : Component {
		public Vector3 position;
	}

	public class Behaviour : Component {
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>
		/// Calls the script's method of that name, private ones too, once that much game time has passed.
		/// </summary>
		public void Invoke (string methodName, float time) {
			Engine.Schedule(time, () => { Engine.Call(this, methodName); return -1; });
		}

		/// <summary>
		/// Runs the routine at once up to its first yield; after a WaitForSeconds it goes on once
		/// those seconds have passed, after any other yield on the next frame.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Func<double> step = () => !routine.MoveNext() ? -1 : routine.Current is WaitForSeconds wait ? wait.seconds : Engine.Step;
			double next = step();
			if (next >= 0) {
				Engine.Schedule(next, step);
			}
		}

		public static void print (object message) {
			Debug.Log(message);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A GUI element: its position's x and y are its place in viewport units (0..1 of the screen) and
	/// pixelInset is a pixel rect from there.
	/// </summary>
	public class GUITexture : Behaviour {
		public Rect pixelInset;

		public Rect GetScreenRect () {
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour {
		public string text;
		public int fontSize;
	}

	public class Camera : Behaviour {}

	public class Animation : Behaviour {
		// Nothing is drawn here, so there is nothing to play.
		public void Play (string animation) {}
	}

	public class AudioClip : Object {}

	public static class AudioSource {
		// There is no audio device, so nothing plays; a missing clip fails as it does in the engine.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			if (clip == null) {
				throw new NullReferenceException("PlayClipAtPoint: the clip is null");
			}
		}
	}

	public static class Resources {
		/// <summary>
		/// The asset of that name from the Resources folder beside the program, or null.
		/// </summary>
		public static Object Load (string path) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, path + ".*").FirstOrDefault() : null;
			if (file == null) {
				return null;
			}
			return Path.GetExtension(file) == ".wav" ? new AudioClip() : new Object();
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	// Saved game data, kept in memory for the run.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		internal static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt (string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static string GetString (string key) { return strings.TryGetValue(key, out string value) ? value : ""; }
		public static void SetString (string key, string value) { strings[key] = value; }
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	// Pixels; Screen.width and Screen.height are set by the host.
	public static class Screen {
		public static int width = 1280, height = 800;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		internal static bool mouseDown;

		// Pixels, bottom left origin.
		public static Vector3 mousePosition { get; internal set; }

		// A press is seen on the frame it is delivered only.
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }

		// The host delivers taps only, no keys.
		public static bool GetKeyDown (KeyCode key) { return false; }
	}
}
