// Stand-in for the engine (UnityEngine): the player loop, scene loading and the log, driven one frame at a
// time by a host (the start, or a test) instead of the engine's own player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// One element drawn by GUI in the last OnGUI pass: its kind, rect, text, and the name and text colour
	/// of the style it was drawn with, where one was given.
	/// </summary>
	public class DrawnElement {
		public string kind, text, style;
		public Rect rect;
		public Color? color;
	}

	public static class Engine {
		/// <summary>
		/// Scene names in build index order, and the host's builder that makes a scene's objects.
		/// </summary>
		public static string[] BuildSettings = new string[0];
		public static Action<string> SceneBuilder = scene => { };
		public static readonly List<string> Log = new List<string> ();
		public static readonly List<DrawnElement> Pass = new List<DrawnElement> ();
		public static int Loads;
		public static bool QuitRequested;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static float time;
		internal static int loadedLevel;
		internal static bool escapeDown, clicking;
		internal static float clickX, clickY;
		static bool escapeNext, building;
		static int pendingLoad = -1, frame;
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<Timed> invokes = new List<Timed> ();
		static readonly List<Timed> doomed = new List<Timed> ();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public string name;
			public float wakeAt;
			public int frame;
		}

		class Timed {
			public Object target;
			public string method;
			public float at;
		}

		/// <summary>
		/// Empties the scene, the log and the engine's clocks, for a test that starts afresh.
		/// </summary>
		public static void Reset () {
			foreach (GameObject go in objects.ToList ()) {
				Remove (go);
			}
			routines.Clear ();
			invokes.Clear ();
			doomed.Clear ();
			Log.Clear ();
			Pass.Clear ();
			pendingLoad = -1;
			time = 0;
			escapeNext = clicking = QuitRequested = false;
			Time.timeScale = 1;
			AudioListener.pause = false;
			GUI.skin = null;
		}

		/// <summary>
		/// Loads a scene by name at once, as the editor opens one.
		/// </summary>
		public static void Open (string scene) {
			int index = Array.IndexOf (BuildSettings, scene);
			if (index < 0) {
				Write ("error: the scene is not in the build settings");
			} else {
				Load (index);
			}
		}

		public static void PressEscape () {
			escapeNext = true;
		}

		/// <summary>
		/// A click at a screen point, taken by the GUI.Button that holds it in the next OnGUI pass.
		/// </summary>
		public static void Click (float x, float y) {
			clicking = true;
			clickX = x;
			clickY = y;
		}

		/// <summary>
		/// Sends OnCollisionEnter to the target's behaviours, naming the other object.
		/// </summary>
		public static void Collide (GameObject target, GameObject other) {
			foreach (Behaviour b in target.components.OfType<Behaviour> ().ToList ()) {
				if (Alive (b)) {
					Call (b, "OnCollisionEnter", new Collision (other));
				}
			}
		}

		/// <summary>
		/// One frame: Start where due, Update, coroutines, Invoke calls, one OnGUI pass, then the
		/// destroys and the scene load asked for during the frame.
		/// </summary>
		public static void Step (float seconds) {
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			escapeDown = escapeNext;
			escapeNext = false;
			List<Behaviour> live = Live ();
			foreach (Behaviour b in live.Where (b => !b.started)) {
				if (Alive (b)) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (Behaviour b in live) {
				if (Alive (b) && b.started) {
					Call (b, "Update");
				}
			}
			foreach (Routine r in routines.ToList ()) {
				if (!routines.Contains (r) || r.owner.gameObject.destroyed || !r.owner.gameObject.activeInHierarchy) {
					routines.Remove (r);
				} else if (r.frame < frame && r.wakeAt <= time) {
					Resume (r);
				}
			}
			foreach (Timed t in Due (invokes)) {
				if (!((Component)t.target).gameObject.destroyed) {
					Call ((Behaviour)t.target, t.method);
				}
			}
			Pass.Clear ();
			foreach (Behaviour b in Live ()) {
				if (Alive (b) && b.started) {
					Call (b, "OnGUI");
				}
			}
			clicking = false;
			escapeDown = false;
			foreach (Timed t in Due (doomed)) {
				if (t.target is GameObject) {
					Remove ((GameObject)t.target);
				} else {
					((Component)t.target).gameObject.components.Remove ((Component)t.target);
				}
			}
			if (pendingLoad >= 0) {
				int index = pendingLoad;
				pendingLoad = -1;
				Load (index);
			}
		}

		internal static void RequestLoad (int index) {
			if (index < 0 || index >= BuildSettings.Length) {
				Write ("error: the scene is not in the build settings");
				return;
			}
			pendingLoad = index;
		}

		static void Load (int index) {
			foreach (GameObject go in objects.ToList ().Where (o => !o.root.kept)) {
				Remove (go);
			}
			loadedLevel = index;
			Loads++;
			building = true;
			try {
				SceneBuilder (BuildSettings[index]);
			} finally {
				building = false;
			}
			foreach (Behaviour b in objects.ToList ().SelectMany (o => o.components.OfType<Behaviour> ().ToList ())) {
				Wake (b, false);
			}
		}

		static void Remove (GameObject go) {
			go.destroyed = true;
			objects.Remove (go);
			go.transform.parent = null;
			foreach (Transform child in go.transform.children.ToList ()) {
				Remove (child.gameObject);
			}
		}

		static List<Timed> Due (List<Timed> list) {
			List<Timed> due = list.Where (t => t.at <= time).ToList ();
			list.RemoveAll (due.Contains);
			return due;
		}

		static bool Alive (Behaviour b) {
			return b.enabled && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;
		}

		static List<Behaviour> Live () {
			return objects.ToList ().SelectMany (o => o.components.OfType<Behaviour> ()).Where (Alive).ToList ();
		}

		internal static List<Component> Found (Type type) {
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).Where (type.IsInstanceOfType).ToList ();
		}

		/// <summary>
		/// Awake once, when the behaviour first stands on an active object outside a scene build, then
		/// OnEnable; enabling only calls OnEnable again.
		/// </summary>
		internal static void Wake (Behaviour b, bool enabling) {
			if (building || !b.gameObject.activeInHierarchy) {
				return;
			}
			if (!b.awoken) {
				b.awoken = true;
				Call (b, "Awake");
			} else if (!enabling) {
				return;
			}
			if (b.enabled) {
				Call (b, "OnEnable");
			}
		}

		internal static void Enable (GameObject go) {
			foreach (Behaviour b in go.components.OfType<Behaviour> ().ToList ()) {
				Wake (b, true);
			}
			foreach (Transform child in go.transform.children.ToList ()) {
				if (child.gameObject.activeSelf) {
					Enable (child.gameObject);
				}
			}
		}

		/// <summary>
		/// Calls a script's method by name, private ones included; an exception is written to the log
		/// and play goes on, as in the engine.
		/// </summary>
		internal static object Call (Behaviour b, string method, params object[] args) {
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, args.Select (a => a.GetType ()).ToArray (), null);
			if (m == null) {
				return null;
			}
			try {
				return m.Invoke (b, args);
			} catch (TargetInvocationException e) {
				Write ("exception: " + e.InnerException.GetType ().Name + " in " + b.GetType ().Name + "." + method);
				return null;
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body, string name) {
			Routine r = new Routine { owner = owner, body = body, name = name };
			routines.Add (r);
			Resume (r);
		}

		internal static void StopCoroutine (MonoBehaviour owner, string name) {
			routines.RemoveAll (r => r.owner == owner && r.name == name);
		}

		/// <summary>
		/// Runs the coroutine to its next yield: null waits a frame, WaitForSeconds scaled seconds.
		/// </summary>
		static void Resume (Routine r) {
			bool more;
			try {
				more = r.body.MoveNext ();
			} catch (Exception e) {
				Write ("exception: " + e.GetType ().Name + " in " + r.owner.GetType ().Name + " coroutine");
				more = false;
			}
			if (!more) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frame;
			r.wakeAt = wait == null ? time : time + wait.seconds;
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay) {
			invokes.Add (new Timed { target = owner, method = method, at = time + delay });
		}

		internal static void Destroy (Object o, float delay) {
			doomed.Add (new Timed { target = o, at = time + delay });
		}

		internal static void Write (string line) {
			Log.Add (line);
		}
	}
}
