// Stand-in for the Unity engine's player loop and its static classes (Unity doesn't run here): it keeps the
// scene's objects and runs their frames: Start, mouse messages, then Update (the order Unity keeps), timers,
// triggers, level loads. The player and the tests drive it; it prints what a device would do (URLs, vibration,
// level loads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject> ();
		// Builds a level's objects; the player hands it in.
		public static Action<string> build;
		// The object the pointer presses on; null while the button is up.
		public static GameObject pressed;
		static GameObject last, down;
		internal static string level;
		internal static readonly List<GameObject> doomed = new List<GameObject> ();
		static readonly List<Timer> timers = new List<Timer> ();
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		class Timer {
			public float at;
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
		}

		// An empty world at time 0.
		public static void Reset () {
			objects.Clear ();
			doomed.Clear ();
			timers.Clear ();
			touching.Clear ();
			pressed = last = down = null;
			level = null;
			Time.time = 0;
			Application.loadedLevelName = "";
		}

		public static void Frame () {
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts ())
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					Send (b, "Start");
				}
			if (pressed != last) {
				if (down != null) SendAll (down, "OnMouseUp");
				down = null;
				last = pressed;
				Collider2D c = pressed == null ? null : pressed.GetComponent<Collider2D> ();
				if (c != null && c.enabled && pressed.activeInHierarchy) {
					down = pressed;
					SendAll (down, "OnMouseDown");
				}
			} else if (down != null) SendAll (down, "OnMouseDrag");
			foreach (MonoBehaviour b in Scripts ())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Send (b, "Update");
			foreach (Timer t in timers.ToArray ())
				if (t.at <= Time.time) {
					timers.Remove (t);
					if (t.method != null) Send (t.owner, t.method);
					else Resume (t.owner, t.routine);
				}
			Triggers ();
			foreach (GameObject g in doomed) Remove (g);
			doomed.Clear ();
			if (level != null) {
				string name = level;
				level = null;
				foreach (GameObject g in objects.ToArray ())
					if (g.transform.parent == null && !g.kept) Remove (g);
				Application.loadedLevelName = name;
				Console.WriteLine ("load " + name);
				if (build != null) build (name);
			}
		}

		static MonoBehaviour[] Scripts () {
			return objects.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray ();
		}

		// OnTriggerEnter2D goes to both objects when two enabled colliders begin to overlap.
		static void Triggers () {
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
			BoxCollider2D[] all = objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<BoxCollider2D> ()).Where (c => c.enabled).ToArray ();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
					if (all[i].Overlaps (all[j])) {
						now.Add ((all[i], all[j]));
						if (!touching.Contains ((all[i], all[j]))) {
							SendAll (all[i].gameObject, "OnTriggerEnter2D", all[j]);
							SendAll (all[j].gameObject, "OnTriggerEnter2D", all[i]);
						}
					}
			touching = now;
		}

		static void Remove (GameObject g) {
			foreach (Transform child in g.transform) Remove (child.gameObject);
			objects.Remove (g);
			timers.RemoveAll (t => t.owner.gameObject == g);
			g.transform.parent = null;
		}

		internal static void Invoke (MonoBehaviour owner, string method, float time) {
			timers.Add (new Timer { at = Time.time + time, owner = owner, method = method });
		}

		// Runs a coroutine to its next yield and sets when it goes on: after a WaitForSeconds, else next frame.
		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			bool more = false;
			Try (owner, "coroutine", () => more = routine.MoveNext ());
			if (more) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				timers.Add (new Timer { at = Time.time + (wait == null ? 0 : wait.seconds), owner = owner, routine = routine });
			}
		}

		static void SendAll (GameObject g, string method, object arg = null) {
			if (g.activeInHierarchy)
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToArray ()) Send (b, method, arg);
		}

		// Calls a script's message method by name, private ones too, as Unity does.
		internal static void Send (MonoBehaviour b, string method, object arg = null) {
			var key = (b.GetType (), method);
			MethodInfo m;
			if (!methods.TryGetValue (key, out m))
				methods[key] = m = key.Item1.GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) Try (b, method, () => m.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { arg }));
		}

		// As in Unity, an exception in a script is printed and the frame goes on.
		static void Try (MonoBehaviour b, string method, Action call) {
			try {
				call ();
			} catch (Exception e) {
				if (e is TargetInvocationException) e = e.InnerException;
				Console.WriteLine (e.GetType ().Name + " in " + b.GetType ().Name + "." + method + ": " + e.Message);
			}
		}
	}

	public static class Time {
		public static float deltaTime { get { return 1 / 32f; } }
		public static float time { get; internal set; }
	}

	public static class Input {
		public static Vector3 mousePosition { get; set; }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.level = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}
	}

	public static class Handheld {
		public static void Vibrate () {
			Console.WriteLine ("vibrate");
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
