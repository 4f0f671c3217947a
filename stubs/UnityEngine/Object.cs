// Plain stand-in for the Unity engine (UnityEngine): objects, components and their messages, as a
// list in memory. Nothing renders; the example host lays out the scenes and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {

		bool destroyed;

		public virtual string name { get; set; }

		// As in Unity, a destroyed object counts as false.
		public static implicit operator bool (Object o) {
			return o is not null && !(o is Component c ? c.gameObject : o).destroyed;
		}

		public static T FindObjectOfType<T> () where T : Object {
			foreach (GameObject go in GameObject.all) {
				if (go.activeInHierarchy && go.GetComponent<T> () is T found) {
					return found;
				}
			}
			return null;
		}

		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component)target).gameObject).scene = new Scene { name = "DontDestroyOnLoad" };
		}

		public static void Destroy (Object obj) {
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.destroyed = true;
			GameObject.all.Remove (go);
			foreach (GameObject child in GameObject.all.Where (g => g.transform.parent == go.transform).ToArray ()) {
				Destroy (child);
			}
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object {

		// Every object of the loaded scenes, in the order they were made.
		public static readonly List<GameObject> all = new List<GameObject> ();

		readonly List<Component> components = new List<Component> ();
		bool active = true;
		public Scene scene = new Scene { name = SceneManager.loading };
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		string path {
			get { return transform.parent == null ? name : transform.parent.gameObject.path + "/" + name; }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// A name with a '/' is a path from a root object.
		public static GameObject Find (string name) {
			return Find (name, false);
		}

		// The host's look-up, which can also find inactive objects.
		public static GameObject Find (string name, bool includeInactive) {
			return all.FirstOrDefault (g => (includeInactive || g.activeInHierarchy) && (name.Contains ('/') ? g.path : g.name) == name);
		}

		// Calls the method, private ones too, on every component that has it.
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (Component c in components.ToArray ()) {
				MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (m == null) {
					continue;
				}
				received = true;
				try {
					m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		// The state that the host's show command prints.
		public override string ToString () {
			return "";
		}
	}

	public class Transform : Component {
		public Transform parent;
	}

	public class Behaviour : Component {

		public bool enabled = true;

		public override string ToString () {
			return "enabled " + enabled;
		}
	}

	public class MonoBehaviour : Behaviour {
	}
}
