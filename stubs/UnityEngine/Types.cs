// Plain stand-in of Unity's engine: values, time, input, the application, and sound and sprite assets that hold names only.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// A point, a direction or a set of angles.
	/// </summary>
	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3 (0, 0, 0); }
		}

		public float sqrMagnitude {
			get { return x * x + y * y + z * z; }
		}

		public void Normalize () {
			float length = (float)Math.Sqrt (sqrMagnitude);
			this = length > 1e-5f ? this * (1 / length) : zero;
		}

		public static Vector3 operator * (Vector3 v, float d) {
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	/// <summary>
	/// Number helpers.
	/// </summary>
	public static class Mathf {

		public static int RoundToInt (float f) {
			return (int)Math.Round (f);
		}
	}

	/// <summary>
	/// Unity's log, written to standard error.
	/// </summary>
	public static class Debug {

		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	/// <summary>
	/// Resumes a coroutine once this much scaled time has passed.
	/// </summary>
	public class WaitForSeconds {

		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public enum KeyCode {
		Escape = 27
	}

	/// <summary>
	/// The keys and the tilt, set by the host.
	/// </summary>
	public static class Input {

		/// <summary>
		/// The keys held down in this frame; cleared at its end.
		/// </summary>
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();

		/// <summary>
		/// The device's tilt, set by the host.
		/// </summary>
		public static Vector3 acceleration { get; set; }

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains (key);
		}
	}

	/// <summary>
	/// The frame's time and the game's speed.
	/// </summary>
	public static class Time {

		/// <summary>
		/// The frame's time times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1;
	}

	/// <summary>
	/// Scene loading and quitting.
	/// </summary>
	public static class Application {

		/// <summary>
		/// The index of the scene loaded last.
		/// </summary>
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		/// <summary>
		/// Every scene is built in place, so each is always fully streamed.
		/// </summary>
		public static float GetStreamProgressForLevel (int index) {
			return 1;
		}

		public static void Quit () {
			Engine.quitRequested = true;
		}
	}

	/// <summary>
	/// A sound, by name only.
	/// </summary>
	public class AudioClip : Object {
	}

	/// <summary>
	/// A picture, by name only.
	/// </summary>
	public class Sprite : Object {
	}

	/// <summary>
	/// A camera that renders nothing; its object's active state is what the scripts switch.
	/// </summary>
	public class Camera : Behaviour {
	}

	/// <summary>
	/// Plays nothing aloud: it keeps the clip and whether it plays. A disabled source does not play.
	/// </summary>
	public class AudioSource : Behaviour {

		bool playing;
		bool paused;

		public AudioClip clip { get; set; }

		public bool isPlaying {
			get { return playing && enabled; }
		}

		public void Play () {
			playing = enabled;
		}

		public void Stop () {
			playing = paused = false;
		}

		public void Pause () {
			paused = paused || playing;
			playing = false;
		}

		public void UnPause () {
			playing = playing || paused;
			paused = false;
		}
	}
}
