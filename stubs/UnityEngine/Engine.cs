// Plain stand-in of Unity's engine: the part of Unity's player that runs frames and loads scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Runs frames: Start once before a behaviour's first Update, then Update, then the due
	/// coroutines, then a pending LoadLevel.
	/// </summary>
	public static class Engine {

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		internal static int? pendingLevel;
		static double time;
		static int frame;

		/// <summary>
		/// Builds the scene of that index once the objects of the last one are gone.
		/// </summary>
		public static Action<int> buildScene;

		/// <summary>
		/// Set by Application.Quit.
		/// </summary>
		public static bool quitRequested { get; internal set; }

		/// <summary>
		/// Runs one frame of deltaTime seconds, scaled by Time.timeScale; true when it loaded a scene.
		/// </summary>
		public static bool Step (float deltaTime) {
			frame++;
			Time.deltaTime = deltaTime * Time.timeScale;
			time += Time.deltaTime;
			MonoBehaviour[] behaviours = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
			foreach (MonoBehaviour behaviour in behaviours) {
				if (Running (behaviour) && !behaviour.started) {
					behaviour.started = true;
					Call (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (Running (behaviour) && behaviour.started) {
					Call (behaviour, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray ()) {
				if (!routine.owner || !routine.owner.gameObject.activeInHierarchy) {
					routines.Remove (routine);
				}
				else if (routine.frame < frame && time >= routine.resumeAt) {
					Advance (routine);
				}
			}
			Input.keysDown.Clear ();
			if (pendingLevel == null) {
				return false;
			}
			int level = pendingLevel.Value;
			pendingLevel = null;
			foreach (GameObject o in objects.ToArray ()) {
				if (!o.kept && o.transform.parent == null) {
					o.Remove ();
				}
			}
			Application.loadedLevel = level;
			if (buildScene != null) {
				buildScene (level);
			}
			return true;
		}

		/// <summary>
		/// Destroys every object, so their OnDestroy clears the scripts' static instances, and
		/// reads the preferences back as last saved.
		/// </summary>
		public static void Reset () {
			foreach (GameObject o in objects.ToArray ()) {
				o.Remove ();
			}
			routines.Clear ();
			pendingLevel = null;
			quitRequested = false;
			time = 0;
			Time.timeScale = 1;
			Input.acceleration = Vector3.zero;
			Input.keysDown.Clear ();
			Application.loadedLevel = 0;
			PlayerPrefs.Load ();
		}

		/// <summary>
		/// Calls a script's message such as Start, if it has one; an exception is logged, as Unity does.
		/// </summary>
		internal static void Call (Component component, string message) {
			MethodInfo method = component.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				method?.Invoke (component, null);
			}
			catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Advance (new Routine { owner = owner, body = body });
		}

		static bool Running (MonoBehaviour behaviour) {
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static void Advance (Routine routine) {
			routines.Remove (routine);
			if (routine.body.MoveNext ()) {
				WaitForSeconds wait = routine.body.Current as WaitForSeconds;
				routine.frame = frame;
				routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
				routines.Add (routine);
			}
		}

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double resumeAt;
		}
	}
}
