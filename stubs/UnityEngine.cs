// Stand-in for the Unity engine, which is not on this machine: only the part of UnityEngine and
// UnityEngine.UI that the game's scripts, the example and the tests call. Objects live in one
// in-memory scene, prefs in memory for the run, and sound is printed as the clip's name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object[] FindObjectsOfType(Type type) {
			return GameObject.all.Where(g => g.active).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}

		public static Object FindObjectOfType(Type type) {
			return FindObjectsOfType(type).FirstOrDefault();
		}

		/// <summary>
		/// Removes only a GameObject, and at once; a component passed here stays, unlike Unity,
		/// which destroys it.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject.all.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
		}

		public static GameObject Find(string name) {
			return all.FirstOrDefault(g => g.active && g.name == name);
		}

		/// <summary>
		/// Adds the component without calling Awake or OnEnable, unlike Unity, which calls them at
		/// once on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Deactivating calls no OnDisable here, unlike Unity.
		/// </summary>
		public void SetActive(bool value) {
			bool enabling = value && !active;
			active = value;
			if (enabling) SendMessage("OnEnable");
		}

		public void SendMessage(string methodName) {
			foreach (var component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component { }

	public class TextAsset : Object {
		public string text { get; }

		public TextAsset(string text) {
			this.text = text;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return prefs.GetValueOrDefault(key) is int value ? value : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static float GetFloat(string key) { return prefs.GetValueOrDefault(key) is float value ? value : 0; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("play: " + clip.name);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}
