// Stand-in for the engine (UnityEngine): objects, components and the behaviour base classes, holding only
// what the game's scripts call. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy (Object o) {
			Engine.Destroy (o, 0);
		}

		public static void Destroy (Object o, float t) {
			Engine.Destroy (o, t);
		}

		/// <summary>
		/// Marks the root of the object's hierarchy to survive scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component)target).gameObject).root.kept = true;
		}

		/// <summary>
		/// Copies a GameObject, such as a prefab from Resources, into the scene with components of the same types.
		/// </summary>
		public static Object Instantiate (Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			foreach (Component c in source.components.Where (c => !(c is Transform))) {
				copy.AddComponent (c.GetType ());
			}
			return copy;
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.Found (typeof (T)).Cast<T> ().ToArray ();
		}

		/// <summary>
		/// The array's own type is the asked type, so callers may cast it, as the engine allows.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type) {
			List<Component> found = Engine.Found (type);
			Object[] all = (Object[])Array.CreateInstance (type, found.Count);
			for (int i = 0; i < found.Count; i++) {
				all[i] = found[i];
			}
			return all;
		}

		public static T FindObjectOfType<T> () where T : Object {
			return FindObjectsOfType<T> ().FirstOrDefault ();
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, destroyed;
		bool active = true;
		public string tag = "Untagged";

		public GameObject (string name) : this (name, true) {
		}

		/// <summary>
		/// An object outside the scene, such as a prefab loaded from Resources, is not listed or run.
		/// </summary>
		internal GameObject (string name, bool inScene) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			if (inScene) {
				Engine.objects.Add (this);
			}
		}

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		internal GameObject root {
			get { return transform.parent == null ? this : transform.parent.gameObject.root; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// The first active object of that name, or null; inactive objects are not found.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}

		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) {
				Engine.Enable (this);
			}
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (c is Behaviour) {
				Engine.Wake ((Behaviour)c, false);
			}
			return c;
		}

		/// <summary>
		/// This object's components of the type and those of its active descendants, itself first.
		/// </summary>
		public T[] GetComponentsInChildren<T> () {
			List<T> found = new List<T> ();
			Collect (found);
			return found.ToArray ();
		}

		void Collect<T> (List<T> found) {
			if (!activeInHierarchy) {
				return;
			}
			found.AddRange (components.OfType<T> ());
			foreach (Transform child in transform.children) {
				child.gameObject.Collect (found);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponentsInChildren<T> () {
			return gameObject.GetComponentsInChildren<T> ();
		}
	}

	public class Behaviour : Component {
		bool on = true;
		internal bool awoken, started;

		public bool enabled {
			get { return on; }
			set {
				bool was = on;
				on = value;
				if (value && !was && awoken && gameObject.activeInHierarchy) {
					Engine.Call (this, "OnEnable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine, null);
		}

		public void StartCoroutine (string methodName, object value) {
			Engine.StartCoroutine (this, (IEnumerator)Engine.Call (this, methodName, value), methodName);
		}

		public void StopCoroutine (string methodName) {
			Engine.StopCoroutine (this, methodName);
		}

		/// <summary>
		/// Calls the method by name after the given seconds of scaled time.
		/// </summary>
		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time);
		}

		public static void print (object message) {
			Engine.Write (message.ToString ());
		}
	}

	/// <summary>
	/// Positions are world positions; moving a transform carries its children with it.
	/// </summary>
	public class Transform : Component {
		Vector3 place;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 eulerAngles;

		public Vector3 position {
			get { return place; }
			set {
				Vector3 from = place;
				place = value;
				foreach (Transform child in children) {
					Vector3 p = child.position;
					child.position = new Vector3 (p.x + value.x - from.x, p.y + value.y - from.y, p.z + value.z - from.z);
				}
			}
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
			}
		}

		public void Rotate (float x, float y, float z) {
			eulerAngles = new Vector3 ((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
		}
	}
}
