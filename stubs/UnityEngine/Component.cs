// Plain stand-in of Unity's engine: Component, Behaviour, MonoBehaviour and Transform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		/// <summary>
		/// This object's component, else the first found depth first among its children; active
		/// objects only.
		/// </summary>
		public T GetComponentInChildren<T> () {
			if (gameObject.activeInHierarchy && GetComponent<T> () != null) {
				return GetComponent<T> ();
			}
			foreach (Transform child in transform) {
				T found = child.GetComponentInChildren<T> ();
				if (found != null) {
					return found;
				}
			}
			return default (T);
		}

		/// <summary>
		/// This object's component, else the nearest parent's.
		/// </summary>
		public T GetComponentInParent<T> () {
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.GetComponent<T> ();
				if (found != null) {
					return found;
				}
			}
			return default (T);
		}
	}

	/// <summary>
	/// A component that can be switched off.
	/// </summary>
	public class Behaviour : Component {

		public bool enabled { get; set; } = true;
	}

	/// <summary>
	/// Base of the scripts: the engine calls their Awake, Start, Update and OnDestroy.
	/// </summary>
	public class MonoBehaviour : Behaviour {

		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; it stops with its object.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}
	}

	/// <summary>
	/// Place and angles: world values are the parent's plus the local ones, angles kept in [0, 360).
	/// </summary>
	public class Transform : Component, IEnumerable {

		readonly List<Transform> children = new List<Transform> ();
		Vector3 angles;

		public Transform parent { get; private set; }

		public Vector3 localPosition { get; set; }

		public int childCount {
			get { return children.Count; }
		}

		/// <summary>
		/// Puts this object under another one, or at the root when null.
		/// </summary>
		public void SetParent (Transform newParent) {
			if (parent != null) {
				parent.children.Remove (this);
			}
			parent = newParent;
			if (parent != null) {
				parent.children.Add (this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value + parent.position * -1; }
		}

		public Vector3 localEulerAngles {
			get { return angles; }
			set { angles = Wrap (value); }
		}

		public Vector3 eulerAngles {
			get { return parent == null ? angles : Wrap (parent.eulerAngles + angles); }
			set { localEulerAngles = parent == null ? value : value + parent.eulerAngles * -1; }
		}

		public void Rotate (Vector3 eulers) {
			localEulerAngles = localEulerAngles + eulers;
		}

		public void Rotate (float x, float y, float z) {
			Rotate (new Vector3 (x, y, z));
		}

		/// <summary>
		/// The children as they are when the loop starts.
		/// </summary>
		public IEnumerator GetEnumerator () {
			return children.ToArray ().GetEnumerator ();
		}

		static Vector3 Wrap (Vector3 angles) {
			return new Vector3 ((angles.x % 360 + 360) % 360, (angles.y % 360 + 360) % 360, (angles.z % 360 + 360) % 360);
		}
	}
}
