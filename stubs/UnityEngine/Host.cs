// Stand-in for the Unity engine (UnityEngine): the host that runs the scene frame by frame, with
// Time, Input, PlayerPrefs, Application, Debug and WaitForSeconds. Scenes are built by code that
// the host is given under each scene's name; there is no renderer, physics engine or browser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Rigidbodies and triggers run after Update and coroutines here, while Unity runs physics and
	/// OnTrigger calls before Update.
	/// </summary>
	public static class Host {
		public static readonly List<GameObject> objects = new List<GameObject>();
		// The build's scene list, index 0 first: each name with the code that fills the scene.
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly List<string> errors = new List<string>();

		internal static double time;
		internal static int frame;
		internal static int pendingLevel = -1;
		internal static readonly List<KeyValuePair<GameObject, double>> destroys = new List<KeyValuePair<GameObject, double>>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
			public int frame;
		}

		// Empties the scene, the saved prefs and the clock.
		public static void Reset () {
			objects.Clear(); scenes.Clear(); keys.Clear(); axes.Clear(); errors.Clear();
			destroys.Clear(); routines.Clear(); touching.Clear(); PlayerPrefs.prefs.Clear();
			time = 0; frame = 0; pendingLevel = -1; Time.timeScale = 1; Application.loadedLevel = 0;
		}

		// An object outside the scene, for Instantiate to copy in; its scripts don't run.
		public static GameObject Prefab (string name) { return new GameObject(name, false); }

		public static void Run (float seconds) {
			for (int i = 0; i < Math.Round(seconds / 0.02f); i++) Frame(0.02f);
		}

		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			frame++;
			List<GameObject> live = objects.FindAll(o => o.active);
			foreach (MonoBehaviour b in Behaviours(live))
				if (!b.started) {
					b.started = true;
					Call(new List<Component> { b }, "Start", null);
				}
			foreach (MonoBehaviour b in Behaviours(live)) Call(new List<Component> { b }, "Update", null);
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && time + 1e-6 >= r.wake) {
					routines.Remove(r);
					Step(r);
				}
			foreach (GameObject o in live) {
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body != null) o.transform.position += body.velocity * Time.deltaTime;
			}
			Triggers();
			keys.Clear();
			foreach (var d in destroys.ToArray())
				if (time + 1e-6 >= d.Value) {
					destroys.Remove(d);
					Remove(d.Key);
				}
			if (pendingLevel >= 0) {
				foreach (GameObject o in objects.ToArray()) Remove(o);
				Application.loadedLevel = pendingLevel;
				pendingLevel = -1;
				scenes[Application.loadedLevel].Value();
			}
		}

		static void Remove (GameObject o) {
			o.destroyed = true;
			// Children stay in the scene, unlike Unity's Destroy, which destroys them too.
			o.transform.parent = null;
			objects.Remove(o);
		}

		static IEnumerable<MonoBehaviour> Behaviours (List<GameObject> live) {
			foreach (GameObject o in live)
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) yield return (MonoBehaviour)c;
		}

		internal static IEnumerable<Collider> Colliders () {
			foreach (GameObject o in objects)
				if (o.active)
					foreach (Component c in o.components)
						if (c is Collider) yield return (Collider)c;
		}

		// OnTriggerEnter and OnTriggerExit go to the behaviours of both objects, disabled ones too.
		static void Triggers () {
			var now = new HashSet<KeyValuePair<Collider, Collider>>();
			List<Collider> all = new List<Collider>(Colliders());
			foreach (Collider a in all)
				foreach (Collider b in all)
					if (a != b && a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Overlaps(b))
						now.Add(new KeyValuePair<Collider, Collider>(a, b));
			foreach (var p in now)
				if (!touching.Contains(p)) Call(p.Key.gameObject.components, "OnTriggerEnter", p.Value);
			foreach (var p in touching)
				if (!now.Contains(p) && all.Contains(p.Key) && all.Contains(p.Value)) Call(p.Key.gameObject.components, "OnTriggerExit", p.Value);
			touching = now;
		}

		// Calls the method on each behaviour that has it; an IEnumerator result runs as a coroutine.
		internal static bool Call (List<Component> on, string name, Collider arg) {
			bool found = false;
			foreach (Component c in on.ToArray()) {
				MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
					null, arg == null ? Type.EmptyTypes : new[] { typeof(Collider) }, null) : null;
				if (m == null) continue;
				found = true;
				IEnumerator e = m.Invoke(c, arg == null ? null : new object[] { arg }) as IEnumerator;
				if (e != null) ((MonoBehaviour)c).StartCoroutine(e);
			}
			return found;
		}

		internal static void Step (Routine r) {
			// Only destruction ends a coroutine here; Unity also stops it when its object is
			// deactivated.
			if (r.owner.gameObject.destroyed || !r.body.MoveNext()) return;
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.wake = time + (w == null ? 0 : w.seconds);
			r.frame = frame;
			routines.Add(r);
		}

		internal static void Error (string message) {
			errors.Add(message);
			Console.Error.WriteLine(message);
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Input {
		public static bool GetKeyDown (string name) { return Host.keys.Contains(name); }
		/// <summary>
		/// An axis never set gives 0, unlike Unity, which throws for an axis that is not set up.
		/// </summary>
		public static float GetAxis (string axisName) { float v; return Host.axes.TryGetValue(axisName, out v) ? v : 0; }
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void SetString (string key, string value) { prefs[key] = value; }
		public static string GetString (string key) { object v; return prefs.TryGetValue(key, out v) ? (string)v : ""; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static int GetInt (string key) { object v; return prefs.TryGetValue(key, out v) ? (int)v : 0; }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// The load takes effect at the end of the frame.
		public static void LoadLevel (string name) {
			int index = Host.scenes.FindIndex(s => s.Key == name);
			if (index < 0) Host.Error("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else LoadLevel(index);
		}

		public static void LoadLevel (int index) { Host.pendingLevel = index; }

		/// <summary>
		/// Prints the address instead of opening it, as Unity would.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Debug {
		/// <summary>
		/// Draws nothing, unlike Unity, which draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir) {}
	}
}
