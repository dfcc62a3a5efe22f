// Plain stand-in of Unity's engine: Object and GameObject, with no physics, rendering or sound.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Base of every engine object: a name, and false as a bool once destroyed.
	/// </summary>
	public class Object {

		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static void Destroy (Object o) {
			DestroyImmediate (o);
		}

		/// <summary>
		/// Destroys a GameObject with its children: each behaviour's OnDestroy runs and the object
		/// leaves its parent.
		/// </summary>
		public static void DestroyImmediate (Object o) {
			GameObject gameObject = o as GameObject;
			if (gameObject != null) {
				gameObject.Remove ();
			}
			else {
				o.destroyed = true;
			}
		}

		/// <summary>
		/// Keeps the object, and so its children, across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object o) {
			GameObject gameObject = o as GameObject ?? ((Component)o).gameObject;
			gameObject.kept = true;
		}

		/// <summary>
		/// A copy named as Unity names it, at the original's place and with its active state;
		/// components and children are not copied.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object {
			GameObject source = (GameObject)(Object)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.SetActive (source.activeSelf);
			copy.transform.position = source.transform.position;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			return (T)(Object)copy;
		}

		/// <summary>
		/// The components of type T on active objects, in the order their objects were made.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<T> ().ToArray ();
		}
	}

	/// <summary>
	/// An object in the scene: a transform, components and an active flag.
	/// </summary>
	public sealed class GameObject : Object {

		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public Transform transform { get; private set; }

		/// <summary>
		/// A new active object at the scene's root.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			Engine.objects.Add (this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		/// <summary>
		/// Adds a component and runs its Awake at once.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			Attach (component);
			Engine.Call (component, "Awake");
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return default (T);
		}

		/// <summary>
		/// The first active object with that name, or null.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		void Attach (Component component) {
			component.gameObject = this;
			components.Add (component);
		}

		internal void Remove () {
			if (destroyed) {
				return;
			}
			destroyed = true;
			foreach (Transform child in transform) {
				child.gameObject.Remove ();
			}
			foreach (Component component in components) {
				component.destroyed = true;
				Engine.Call (component, "OnDestroy");
			}
			transform.SetParent (null);
			Engine.objects.Remove (this);
		}
	}
}
