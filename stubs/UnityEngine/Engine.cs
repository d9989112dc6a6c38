// A stand-in for the Unity engine, not Unity itself: only the members that the game's scripts call, so that
// they can run here. Engine, at the bottom, is the stand-in's own: it plays Unity's part for the example
// (scenes, frames, clicks and focus). There is no rendering and no transform maths.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {

			GameObject source = (GameObject)original, copy = new GameObject (source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.components) {
				Component clone = (Component)component.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			return copy;
		}

		// The object goes at the end of the frame, its coroutines with it.
		public static void Destroy (Object obj) {

			Engine.destroyed.Add ((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target) {

			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {

		public readonly Transform transform;

		internal readonly List<Component> components = new List<Component> ();

		internal bool activeSelf = true, kept;

		public GameObject (string name) {

			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		// A child is hidden with its parent.
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {

			activeSelf = value;
		}

		public T GetComponent<T> () {

			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new () {

			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name) {

			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {

			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {

		public Transform parent;

		public Vector3 position;

		public Quaternion rotation;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		public Vector3 forward {
			get { return new Vector3 (0, 0, 1); }
		}
	}

	public class MonoBehaviour : Component {

		internal bool started;

		// Runs to the first yield at once; the rest is played by the frames.
		public void StartCoroutine (IEnumerator routine) {

			Engine.Step (new Engine.Routine { owner = this, body = routine });
		}

		public static void print (object message) {

			Debug.Log (message);
		}
	}

	public class WaitForSeconds {

		internal readonly float seconds;

		public WaitForSeconds (float seconds) {

			this.seconds = seconds;
		}
	}

	public static class Engine {

		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal double resumeAt;
		}

		const float frameSeconds = 0.02f;

		public static readonly List<GameObject> objects = new List<GameObject> ();

		public static string sceneName;

		internal static readonly List<GameObject> destroyed = new List<GameObject> ();

		static readonly List<Routine> routines = new List<Routine> ();

		static (string name, Action build)[] scenes;

		static object sceneToLoad;

		// Scaled time in milliseconds: it stands still while Time.timeScale is 0.
		static double time;

		// A fresh start of the program with these scenes, by index and name: the given one is made and
		// started.
		public static void Start (int scene, params (string name, Action build)[] sceneList) {

			scenes = sceneList;
			objects.Clear ();
			routines.Clear ();
			destroyed.Clear ();
			Time.timeScale = 1;
			Input.clicked = false;
			sceneToLoad = null;
			Build (scene);
		}

		// A prefab: an object kept out of the scene, for Instantiate.
		public static GameObject Prefab (string name) {

			GameObject prefab = new GameObject (name);
			objects.Remove (prefab);
			return prefab;
		}

		public static void Run (float seconds) {

			for (int i = 0; i < Math.Round (seconds / frameSeconds); i++)
				Frame ();
		}

		public static void Click (float x, float y) {

			Input.mousePosition = new Vector3 (x, y, 0);
			Input.clicked = true;
			Frame ();
		}

		public static void Focus () {

			foreach (MonoBehaviour behaviour in Active<MonoBehaviour> ())
				Call (behaviour, "OnApplicationFocus", true);
		}

		public static void Frame () {

			time += frameSeconds * 1000 * Time.timeScale;
			StartNew ();
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour> ().Where (b => b.started))
				Call (behaviour, "Update");
			foreach (Routine routine in routines.ToList ())
				if (routines.Contains (routine) && time >= routine.resumeAt)
					Step (routine);
			Input.clicked = false;
			destroyed.ForEach (Remove);
			destroyed.Clear ();
			if (sceneToLoad != null) {
				object scene = sceneToLoad;
				sceneToLoad = null;
				Build (scene);
			}
		}

		internal static void Load (object scene) {

			sceneToLoad = scene;
		}

		internal static void Step (Routine routine) {

			routines.Remove (routine);
			if (!routine.body.MoveNext ())
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = time + (wait == null ? 0 : Math.Round (wait.seconds * 1000));
			routines.Add (routine);
		}

		static void Build (object scene) {

			var entry = scene is int index ? scenes [index] : scenes.First (s => s.name == (string)scene);
			objects.Where (o => !o.kept).ToList ().ForEach (Remove);
			sceneName = entry.name;
			entry.build ();
			StartNew ();
		}

		static void StartNew () {

			foreach (MonoBehaviour behaviour in Active<MonoBehaviour> ().Where (b => !b.started)) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
		}

		static void Remove (GameObject gameObject) {

			objects.Remove (gameObject);
			routines.RemoveAll (r => r.owner.gameObject == gameObject);
		}

		// The components of type T on the objects that show.
		internal static List<T> Active<T> () {

			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToList ();
		}

		// Unity calls these by name, private or public.
		static void Call (MonoBehaviour behaviour, string method, params object[] args) {

			behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
