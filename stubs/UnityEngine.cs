// Stand-in for the Unity engine and UnityEngine.UI: plain objects, no rendering.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3 (float x, float y, float z);
	public record struct Quaternion (float x, float y, float z, float w);
	public class Sprite { }

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public bool CompareTag (string tag) => gameObject.tag == tag;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }
	public class Collider : Component { }

	public class Camera : Component {
		/// <summary>
		/// If no active object carries the MainCamera tag, this throws a NullReferenceException,
		/// whereas Unity returns null.
		/// </summary>
		public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ();
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		List<Transform> children = new ();
		public Transform GetChild (int index) => children[index];
		public void SetParent (Transform parent) => parent.children.Add (this);
	}

	public class GameObject {
		internal static List<GameObject> scene = new ();
		List<Component> components = new ();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;

		public GameObject () {
			scene.Add (this);
			transform = AddComponent<Transform> ();
		}

		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => (T)components.Find (c => c is T);

		/// <summary>
		/// A method name that no component has is silently skipped; Unity's default logs an error
		/// then.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (var c in components)
				c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, null);
		}

		public static GameObject FindGameObjectWithTag (string tag) => scene.Find (g => g.activeSelf && g.tag == tag);
	}

	public static class Debug {
		public static void Log (object message) => System.Console.WriteLine (message);
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values are held in memory for the whole process, so they carry over between tests; Unity
		/// persists them.
		/// </summary>
		static Dictionary<string, int> values = new ();
		public static int GetInt (string key, int defaultValue = 0) => values.GetValueOrDefault (key, defaultValue);
		public static void SetInt (string key, int value) => values[key] = value;
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel (string name) {
			GameObject.scene.Clear ();
			loadedLevelName = name;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite overrideSprite;
	}

	public class Button : Component {
		public bool interactable = true;
		public Image image => GetComponent<Image> ();
	}
}
