// Stand-in for the Unity engine (UnityEngine): objects, components, behaviours and transforms. It
// keeps the scene that Host runs; there is no serialization, editor or renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Component comp = original as Component;
			GameObject from = comp != null ? comp.gameObject : (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.active = from.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in from.components) {
				if (c is Transform) continue;
				Component n = (Component)c.MemberwiseClone();
				n.gameObject = copy;
				MonoBehaviour b = n as MonoBehaviour;
				if (b != null) b.started = false;
				copy.components.Add(n);
			}
			return comp != null ? copy.components[from.components.IndexOf(comp)] : copy;
		}

		// The object goes at the end of the frame in which t scaled seconds have passed.
		public static void Destroy (Object obj, float t = 0) {
			Host.destroys.Add(new KeyValuePair<GameObject, double>((GameObject)obj, Host.time + t));
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		// A new object is part of the current scene.
		public GameObject (string name) : this(name, true) {}

		internal GameObject (string name, bool inScene) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (inScene) Host.objects.Add(this);
		}

		public static GameObject Find (string name) {
			return Host.objects.Find(o => o.active && o.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public Component GetComponent (Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }

		// Calls the method on every behaviour that has it; one returning IEnumerator runs as a coroutine.
		public void SendMessage (string methodName) {
			if (!Host.Call(components, methodName, null))
				Host.Error("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// The coroutine runs at once up to its first yield; Host runs the rest frame by frame.
		public void StartCoroutine (IEnumerator routine) { Host.Step(new Host.Routine { owner = this, body = routine }); }
	}

	// Positions are world positions; moving a transform moves its children by as much.
	public class Transform : Component {
		Vector3 pos;
		Transform par;
		readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return pos; }
			set {
				Vector3 d = value - pos;
				pos = value;
				foreach (Transform c in children) c.position += d;
			}
		}

		public Transform parent {
			get { return par; }
			set {
				if (par != null) par.children.Remove(this);
				par = value;
				if (par != null) par.children.Add(this);
			}
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}
}
