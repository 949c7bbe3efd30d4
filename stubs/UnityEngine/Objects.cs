// Stand-in for Unity's engine: objects, components and the messages they get; only what the game's
// scripts call, working for real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// False for null and for a destroyed object.
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		// Takes effect after the frame's Update loop, before anything is drawn.
		public static void Destroy(Object o) {
			if (o) Engine.doomed.Add((GameObject)o);
		}

		public static void DontDestroyOnLoad(Object o) {
			((o as Component)?.gameObject ?? (GameObject)o).persistent = true;
		}

		// Copies the object with its components and their field values into the scene, and wakes the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in source.components.Skip(1))
				copy.Attach((Component)c.MemberwiseClone());
			return original is Component ? copy.GetComponent(original.GetType()) : copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;

		// A prefab is kept outside the scene: it is not found and gets no messages.
		public GameObject(string name, bool prefab = false) {
			this.name = name;
			if (!prefab) Engine.scene.Add(this);
			AddComponent(typeof(Transform));
		}

		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];

		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			// As Unity's serializer does, a public GUIStyle field is never null.
			foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle());
			Attach(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (Engine.scene.Contains(this)) Engine.Send(c, "Awake");
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);
		public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class MonoBehaviour : Component {
		internal bool started;
		List<IEnumerator> routines;

		// Runs the routine up to its first yield; the rest runs once a frame after Update.
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) (routines ??= new List<IEnumerator>()).Add(routine);
		}

		internal void RunCoroutines() {
			routines?.RemoveAll(r => !(r.Current is WaitForSeconds w && Time.time < w.until) && !r.MoveNext());
		}
	}

	public class WaitForSeconds {
		internal readonly float until;
		public WaitForSeconds(float seconds) { until = Time.time + seconds; }
	}

	// Nothing is parented, so local values are the world values.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

		// Turns in the object's own axes.
		public void Rotate(float x, float y, float z) {
			rotation = rotation * Quaternion.Euler(new Vector3(x, y, z));
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			var turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Collider : Component {}

	public class CharacterController : Collider {
		public bool isGrounded = true;
	}

	public class TrailRenderer : Component {
		public float time;
	}

	public class Camera : Component {
		public float fieldOfView = 60;
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
	}

	public class AudioClip : Object {
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
