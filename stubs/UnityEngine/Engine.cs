// Stand-in for Unity's engine: the frame loop and the engine's static services (Application, Screen,
// Time, Input, PlayerPrefs, Debug). Engine is the host's side, which Unity keeps to itself: it holds
// the scene, builds a build index's objects through the host, runs frames and takes the host's input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static bool quit;
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly HashSet<string> keys = new HashSet<string>();
		static readonly List<(GameObject mover, GameObject trigger)> entered = new List<(GameObject, GameObject)>();
		internal static int? nextLevel;
		static Action<int> build;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Starts the game afresh: the engine's state set back, PlayerPrefs read from the file, build index 0 loaded.
		public static void Start(Action<int> buildLevel, string prefsFile) {
			build = buildLevel;
			scene.Clear();
			doomed.Clear();
			keys.Clear();
			entered.Clear();
			nextLevel = null;
			quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			Application.targetFrameRate = 0;
			GUI.Reset();
			PlayerPrefs.Open(prefsFile);
			Load(0);
		}

		public static void Frame() {
			Time.deltaTime = Time.timeScale / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
			Time.time += Time.deltaTime;
			foreach (var b in Behaviours())
				if (!b.started) { b.started = true; Send(b, "Start"); }
			// As Unity's physics step does, triggers come after Start and before Update.
			foreach (var (mover, trigger) in entered) {
				Trigger(mover, trigger);
				Trigger(trigger, mover);
			}
			entered.Clear();
			foreach (var b in Behaviours())
				if (b.started) Send(b, "Update");
			foreach (var b in Behaviours())
				b.RunCoroutines();
			// As in Unity, destroys take effect after the Update loop, before anything is drawn.
			Flush();
			GUI.drawn.Clear();
			foreach (var b in Behaviours()) {
				GUI.color = Color.white;
				Send(b, "OnGUI");
			}
			GUI.click = null;
			keys.Clear();
			if (nextLevel is int level) {
				nextLevel = null;
				Load(level);
			}
			Flush();
		}

		// The mouse goes down and up at that point, in the next frame.
		public static void Click(float x, float y) { GUI.click = (x, y); }

		// The key goes down in the next frame.
		public static void Press(string key) { keys.Add(key); }

		// One object enters the other's trigger in the next frame: the scripts on each get the other's collider.
		public static void Enter(GameObject mover, GameObject trigger) { entered.Add((mover, trigger)); }

		internal static void Send(Component c, string message, params object[] args) {
			var key = (c.GetType(), message);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			method?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static void Trigger(GameObject g, GameObject other) {
			foreach (var c in g.components.ToList()) Send(c, "OnTriggerEnter", other.GetComponent<Collider>());
		}

		static List<MonoBehaviour> Behaviours() => scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

		static void Load(int level) {
			foreach (var g in scene.Where(g => !g.persistent).ToList()) Remove(g);
			Application.loadedLevel = level;
			build(level);
		}

		static void Flush() {
			foreach (var g in doomed) Remove(g);
			doomed.Clear();
		}

		static void Remove(GameObject g) {
			scene.Remove(g);
			g.destroyed = true;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate;

		// Takes effect at the end of the frame; loadedLevel holds the old index until then.
		public static void LoadLevel(int index) { Engine.nextLevel = index; }

		public static void Quit() {
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}

	public static class Screen {
		public static int width, height;
		public static bool showCursor = true, lockCursor;
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
		public static bool GetKeyDown(string name) => Engine.keys.Contains(name);
	}

	// Kept in a file, one key=value a line, written when the game quits.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) { values[key] = value; }

		internal static void Open(string path) {
			file = path;
			values.Clear();
			if (File.Exists(path))
				foreach (var line in File.ReadAllLines(path)) {
					var at = line.LastIndexOf('=');
					values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
				}
		}

		public static void Save() {
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
