// Stand-in for the Unity engine (UnityEngine): only the members the scripts call, with no rendering,
// audio or input devices; the host (example/ or the tests) builds the scene and drives each frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color operator * (Color p, Color q) { return new Color (p.r * q.r, p.g * q.g, p.b * q.b, p.a * q.a); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public enum KeyCode { LeftShift = 304 }

	public class UnityException : Exception {}

	public class GameObject {
		static List<GameObject> scene = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public Transform transform = new Transform ();

		public GameObject (string name) {
			this.name = name;
			scene.Add (this);
		}

		public static GameObject Find (string name) { return scene.Find (o => o.name == name); }
		public static GameObject FindWithTag (string tag) { return scene.Find (o => o.tag == tag); }

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public void SendMessage (string methodName, params object[] args) {
			bool received = false;
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke (component, args);
					received = true;
				}
			}
			if (!received)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Transform {
		public Vector3 position;
		/// <summary>
		/// These directions are fixed and ignore rotation, unlike Unity, where they follow the
		/// transform's rotation.
		/// </summary>
		public Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public Vector3 right { get { return new Vector3 (1, 0, 0); } }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {
		public static void print (object message) { Console.WriteLine (message); }
	}

	public class Camera : Component {
		/// <summary>
		/// With no object tagged MainCamera this throws a NullReferenceException, where Unity's
		/// Camera.main returns null.
		/// </summary>
		public static Camera main { get { return GameObject.FindWithTag ("MainCamera").GetComponent<Camera> (); } }
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) { Console.WriteLine (gameObject.name + " plays " + clip.name); }
	}

	public class Material {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class RenderTexture {
		public Color color;
	}

	public static class Graphics {
		/// <summary>
		/// This multiplies colors instead of running the material's shader as Unity does.
		/// </summary>
		public static void Blit (RenderTexture source, RenderTexture destination, Material mat) { destination.color = source.color * mat.color; }
	}

	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel (int index) {
			loadedLevel = index;
			Console.WriteLine ("Loading level " + index);
		}
	}

	public static class Time {
		/// <summary>
		/// This is settable here, while in Unity it is read-only and set by the engine each frame.
		/// </summary>
		public static float deltaTime;
	}

	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) { return keys.Contains (key); }
		/// <summary>
		/// An axis that was never set gives 0 here, where Unity throws for an axis not set up.
		/// </summary>
		public static float GetAxis (string axisName) { return axes.GetValueOrDefault (axisName); }
	}
}
