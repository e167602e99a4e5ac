// Stand-in for the game engine (UnityEngine): objects, components, scripts and the transform
// hierarchy. Plain: only the members that a script, the start or a test calls.
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Copies a GameObject with its children and its scripts' field values, as Engine.Copy does.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Engine.Copy((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj) { Engine.Destroy(obj); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool self = true;
		internal bool destroyed;
		internal List<Component> components = new List<Component>();

		/// <summary>
		/// A new object is a root of the scene until it is given a parent.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.roots.Add(this);
		}

		public Transform transform { get; }

		public bool active { get { return self; } set { self = value; } }

		/// <summary>
		/// Active itself and under active parents, and not destroyed.
		/// </summary>
		public bool activeInHierarchy {
			get { return self && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// The first component that is a T, subclasses included; null when there is none.
		/// </summary>
		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T found) {
					return found;
				}
			}
			return default(T);
		}

		public List<T> GetComponents<T> () {
			List<T> all = new List<T>();
			foreach (Component c in components) {
				if (c is T found) {
					all.Add(found);
				}
			}
			return all;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// An active object of that name; with '/', a path from a root object.
		/// </summary>
		public static GameObject Find (string name) {
			if (name.Contains("/")) {
				string[] parts = name.Split('/');
				GameObject at = Engine.roots.Find(g => g.name == parts[0] && g.activeInHierarchy);
				for (int i = 1; at != null && i < parts.Length; i++) {
					Transform child = at.transform.children.Find(t => t.gameObject.name == parts[i] && t.gameObject.activeInHierarchy);
					at = child == null ? null : child.gameObject;
				}
				return at;
			}
			foreach (GameObject g in Engine.All()) {
				if (g.name == name) {
					return g;
				}
			}
			return null;
		}
	}

	public class Component : Object {
		internal static int count;
		internal int id = ++count;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }

		/// <summary>
		/// The copy that Instantiate makes of this component: its field values, shallow.
		/// </summary>
		internal virtual Component Copy () {
			Component c = (Component)MemberwiseClone();
			c.id = ++count;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>
		/// Runs the IEnumerator method of that name to its first yield now, the rest in later frames.
		/// </summary>
		public void StartCoroutine (string methodName) { Engine.StartCoroutine(this, methodName); }

		public static void print (object message) { Engine.log(message.ToString()); }

		internal override Component Copy () {
			MonoBehaviour m = (MonoBehaviour)base.Copy();
			m.started = false;
			return m;
		}
	}

	/// <summary>
	/// Position, rotation and scale, local to the parent; the world values follow the parent chain.
	/// </summary>
	public class Transform : Component {
		Transform above;
		Quaternion local = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Quaternion localRotation {
			get { return local; }
			set { local = Quaternion.Normalize(value); }
		}

		/// <summary>
		/// Setting it keeps the world position and rotation, as the engine does.
		/// </summary>
		public Transform parent {
			get { return above; }
			set {
				if (value == above) {
					return;
				}
				Vector3 p = position;
				Quaternion r = rotation;
				if (above == null) {
					Engine.roots.Remove(gameObject);
				} else {
					above.children.Remove(this);
				}
				above = value;
				if (above == null) {
					Engine.roots.Add(gameObject);
				} else {
					above.children.Add(this);
				}
				position = p;
				rotation = r;
			}
		}

		internal Vector3 lossyScale {
			get { return above == null ? localScale : Vector3.Scale(above.lossyScale, localScale); }
		}

		public Vector3 position {
			get { return above == null ? localPosition : above.position + above.rotation * Vector3.Scale(above.lossyScale, localPosition); }
			set {
				if (above == null) {
					localPosition = value;
				} else {
					Vector3 v = Quaternion.Inverse(above.rotation) * (value - above.position);
					Vector3 s = above.lossyScale;
					localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
				}
			}
		}

		public Quaternion rotation {
			get { return above == null ? local : above.rotation * local; }
			set { localRotation = above == null ? value : Quaternion.Inverse(above.rotation) * Quaternion.Normalize(value); }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles {
			get { return local.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate (Vector3 eulers) { localRotation = local * Quaternion.Euler(eulers); }
	}
}
