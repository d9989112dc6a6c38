// A stand-in for the Unity engine, not Unity itself: its value types, statics and the components the
// scripts use, each with only the members they call. Nothing is drawn or played: sprites are named
// blank placeholders, and a component only keeps what is set on it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {

			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Keeps the Euler angles, each in 0..360, in place of a real quaternion.
	public struct Quaternion {

		public Vector3 eulerAngles;

		public static Quaternion Euler (Vector3 euler) {

			return new Quaternion { eulerAngles = new Vector3 (Wrap (euler.x), Wrap (euler.y), Wrap (euler.z)) };
		}

		public static Quaternion Euler (float x, float y, float z) {

			return Euler (new Vector3 (x, y, z));
		}

		static float Wrap (float angle) {

			return (angle % 360 + 360) % 360;
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {

			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf {

		public static bool Approximately (float a, float b) {

			return Math.Abs (a - b) < 1e-5f;
		}
	}

	public static class Random {

		static readonly System.Random random = new System.Random ();

		public static float value {
			get { return (float)random.NextDouble (); }
		}

		public static int Range (int min, int max) {

			return random.Next (min, max);
		}
	}

	public static class Time {

		public static float timeScale = 1;
	}

	public static class Debug {

		public static void Log (object message) {

			Console.WriteLine (message);
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	// Kept for the run.
	public static class PlayerPrefs {

		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {

			return values.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {

			values [key] = value;
		}

		public static void DeleteAll () {

			values.Clear ();
		}
	}

	public static class Application {

		// The scene is replaced at the end of the frame.
		public static void LoadLevel (int index) {

			Engine.Load (index);
		}

		public static void LoadLevel (string name) {

			Engine.Load (name);
		}
	}

	public static class Input {

		public static Vector3 mousePosition;

		internal static bool clicked;

		public static bool GetMouseButtonDown (int button) {

			return button == 0 && clicked;
		}
	}

	public class Camera : Component {

		public Color backgroundColor;

		public static Camera main {
			get { return Engine.Active<Camera> ().FirstOrDefault (); }
		}

		// The screen and the world are one to one.
		public Vector3 ScreenToWorldPoint (Vector3 position) {

			return position;
		}
	}

	public class CircleCollider2D : Component {

		public float radius;
	}

	public struct RaycastHit2D {

		public CircleCollider2D collider;

		public Transform transform {
			get { return collider == null ? null : collider.transform; }
		}
	}

	public static class Physics2D {

		// The visible circle collider under the point, whatever the direction.
		public static RaycastHit2D Raycast (Vector3 origin, Vector3 direction) {

			return new RaycastHit2D {
				collider = Engine.Active<CircleCollider2D> ().FirstOrDefault (c =>
					Math.Pow (c.transform.position.x - origin.x, 2) + Math.Pow (c.transform.position.y - origin.y, 2) <= c.radius * c.radius)
			};
		}
	}

	public class Sprite : Object {

		public Sprite (string name) {

			this.name = name;
		}
	}

	public class SpriteRenderer : Component {

		public Sprite sprite;
	}

	public class Animator : Component {

		public readonly Dictionary<string, bool> flags = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {

			flags [name] = value;
		}
	}

	public class AudioSource : Component {

		public bool isPlaying { get; private set; }

		public void Play () {

			isPlaying = true;
		}

		public void Pause () {

			isPlaying = false;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {

		public string text;
	}

	public class Image : Component {

		public Sprite sprite;
	}

	public class Button : Component {

		// What the scene binds to the button's click.
		public Action onClick;

		public Image image {
			get { return GetComponent<Image> (); }
		}
	}
}
