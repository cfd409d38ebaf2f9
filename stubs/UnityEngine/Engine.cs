// A stand-in for the Unity engine (not served by any registry): the frame loop, input, settings and the Android player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	// The engine's part, for the host to call: one frame at a time.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void Clear () {
			objects.Clear();
			touching.Clear();
			Camera.main = null;
			Input.keys.Clear();
			Input.touches.Clear();
			Input.mouseButtonUp = false;
		}

		public static void Step (float deltaTime) {
			Time.deltaTime = deltaTime;
			var scripts = Live<MonoBehaviour>();
			foreach (var s in scripts)
				if (!s.started && s.gameObject.activeInHierarchy) { s.started = true; Call(s, "Start"); }
			foreach (var s in scripts)
				if (s.started && s.gameObject.activeInHierarchy) Call(s, "Update");
			foreach (var r in Live<Rigidbody>()) {
				// Forces move the body once per Step with no gravity, where Unity steps physics at
				// a fixed rate and applies gravity by default.
				r.velocity = r.velocity + r.force * (deltaTime / r.mass);
				r.force = Vector3.zero;
				r.transform.position = r.transform.position + r.velocity * deltaTime;
			}
			var colliders = Live<Collider>().Where(c => c.enabled).ToArray();
			var centres = colliders.Select(c => c.transform.position).ToArray();
			var extents = colliders.Select(c => c.Extent).ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
					if (Math.Abs(centres[i].x - centres[j].x) < extents[i].x + extents[j].x && Math.Abs(centres[i].y - centres[j].y) < extents[i].y + extents[j].y
						&& Math.Abs(centres[i].z - centres[j].z) < extents[i].z + extents[j].z)
						now.Add((colliders[i], colliders[j]));
			// Any two overlapping enabled colliders get OnTriggerEnter and OnTriggerExit here,
			// unlike Unity, which also needs a Rigidbody and a trigger collider.
			foreach (var (a, b) in now.Except(touching)) { Send(a, "OnTriggerEnter", b); Send(b, "OnTriggerEnter", a); }
			foreach (var (a, b) in touching.Except(now)) { Send(a, "OnTriggerExit", b); Send(b, "OnTriggerExit", a); }
			touching = now;
			objects.RemoveAll(o => o.gone);
		}

		static List<T> Live<T> () => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		static void Send (Collider to, string method, Collider other) {
			if (to.gameObject.activeInHierarchy)
				foreach (var s in to.gameObject.components.OfType<MonoBehaviour>().ToArray()) Call(s, method, other);
		}

		// Calls the method by name, private ones too, as Unity's messages do.
		static void Call (MonoBehaviour s, string method, params object[] args) =>
			s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, args);
	}

	public enum KeyCode { LeftArrow, RightArrow }
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// Keys held, touches and the mouse button's release, as the host sets them between frames.
	public static class Input {
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static List<Touch> touches = new List<Touch>();
		public static bool mouseButtonUp;
		public static bool GetKey (KeyCode key) => keys.Contains(key);
		/// <summary>
		/// The button is ignored: one flag stands for every button, where Unity tracks each.
		/// </summary>
		public static bool GetMouseButtonUp (int button) => mouseButtonUp;
		public static int touchCount => touches.Count;
		public static Touch GetTouch (int index) => touches[index];
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
	}

	public static class Resources {
		/// <summary>
		/// Always builds a TextAsset from a .txt file, whatever T is, and a missing file throws,
		/// where Unity returns null.
		/// </summary>
		public static T Load<T> (string path) where T : Object =>
			(T)(Object)new TextAsset { name = path, text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt")) };
	}

	// Kept in a file beside the program: read at first use, written by Save.
	public static class PlayerPrefs {
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, float> prefs;
		static Dictionary<string, float> Prefs => prefs ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
			: new Dictionary<string, float>();
		public static int GetInt (string key, int defaultValue = 0) => Prefs.TryGetValue(key, out var v) ? (int)v : defaultValue;
		public static void SetInt (string key, int value) => Prefs[key] = value;
		public static float GetFloat (string key, float defaultValue = 0) => Prefs.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetFloat (string key, float value) => Prefs[key] = value;
		public static void DeleteAll () => prefs = new Dictionary<string, float>();
		public static void Save () => File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
	}

	// The Android player activity: each call on it is printed.
	public class AndroidJavaObject : IDisposable {
		public void CallStatic (string methodName, params object[] args) => Console.WriteLine("activity " + methodName);
		public void Dispose () { }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) { }
		public T GetStatic<T> (string fieldName) where T : new() => new T();
	}
}
