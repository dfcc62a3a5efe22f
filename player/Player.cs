using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Unity player's part: starts at scene 0, runs frames and turns typed lines into clicks,
/// printing the screen after each.
/// </summary>
public static class Player {

	public const float FrameTime = 0.1f;

	public static void Main () {
		Console.Write (Start ());
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine ()) != null) {
			Console.Write (Run (line));
		}
	}

	/// <summary>
	/// Starts the game at its main menu with the preferences saved last time.
	/// </summary>
	public static string Start () {
		Engine.Reset ();
		Engine.buildScene = Scenes.Build;
		Application.LoadLevel (0);
		return Frames (1);
	}

	/// <summary>
	/// Runs one typed line, then a frame, and returns the screen.
	/// </summary>
	public static string Run (string line) {
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) {
			return Frames (1);
		}
		switch (word [0]) {
		case "escape":
			Input.keysDown.Add (KeyCode.Escape);
			break;
		case "slider":
			Slider slider = Find<Slider> (word [1]);
			if (slider == null) {
				return "no slider " + word [1] + "\n";
			}
			slider.value = Number (word [2]);
			break;
		case "tilt":
			Input.acceleration = new Vector3 (Number (word [1]), Number (word [2]), 0);
			break;
		case "hit":
			DamageManager target = Find<DamageManager> (word [1]);
			if (target == null) {
				return "nothing to hit named " + word [1] + "\n";
			}
			target.HP -= (int)Number (word [2]);
			break;
		case "wait":
			return Frames (Mathf.RoundToInt (Number (word [1]) / FrameTime));
		default:
			if (!Click (word [0], word.Skip (1).Select (n => (object)int.Parse (n)).ToArray ())) {
				return "no button " + word [0] + "\n";
			}
			break;
		}
		return Frames (1);
	}

	/// <summary>
	/// Calls the public method of the first behaviour on an active object that has one, as a
	/// button's OnClick does; an exception is logged, as Unity does.
	/// </summary>
	static bool Click (string method, object[] args) {
		foreach (MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<MonoBehaviour> ()) {
			MethodInfo handler = behaviour.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, args.Select (a => a.GetType ()).ToArray (), null);
			if (handler != null) {
				try {
					handler.Invoke (behaviour, args);
				}
				catch (TargetInvocationException e) {
					Debug.Log (e.InnerException);
				}
				return true;
			}
		}
		return false;
	}

	static T Find<T> (string name) {
		GameObject found = GameObject.Find (name);
		return found ? found.GetComponent<T> () : default (T);
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Runs frames; a scene loaded at the end of one runs its first frame before it shows, as in Unity.
	/// </summary>
	static string Frames (int count) {
		for (int i = 0; i < count && !Engine.quitRequested; i++) {
			while (Engine.Step (FrameTime) && !Engine.quitRequested) {
			}
		}
		StringBuilder screen = new StringBuilder ("scene " + Application.loadedLevel + "\n");
		foreach (Behaviour shown in UnityEngine.Object.FindObjectsOfType<Behaviour> ()) {
			if (shown is Text) {
				screen.Append (shown.name + ": " + ((Text)shown).text + "\n");
			}
			else if (shown is Slider) {
				screen.Append (shown.name + ": " + ((Slider)shown).value.ToString (CultureInfo.InvariantCulture) + "\n");
			}
		}
		return Engine.quitRequested ? screen + "quit\n" : screen.ToString ();
	}
}
