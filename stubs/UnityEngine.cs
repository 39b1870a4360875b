// A plain stand-in for the Unity engine, with only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour {
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public class GameObject {
		public string name;
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;
		List<MonoBehaviour> components = new List<MonoBehaviour> ();

		public GameObject (string name) {
			this.name = name;
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : MonoBehaviour, new() {
			var component = new T ();
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : MonoBehaviour {
			return components.Find (c => c is T) as T;
		}

		// Calls the method, private ones too, on each component that has it.
		public void SendMessage (string methodName) {
			foreach (var c in components) {
				var method = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) method.Invoke (c, null);
			}
		}
	}

	// Kept in memory for the life of the process.
	public static class PlayerPrefs {
		static Dictionary<string, string> values = new Dictionary<string, string> ();

		public static string GetString (string key, string defaultValue) {
			return values.TryGetValue (key, out var value) ? value : defaultValue;
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}
	}

	public static class Application {
		// Set by the host; LoadLevelAsync leaves the level asked for in requestedLevel, which the host clears once it has loaded it.
		public static string loadedLevelName, requestedLevel;

		public static void LoadLevelAsync (string name) {
			requestedLevel = name;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
