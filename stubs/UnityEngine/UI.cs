// Plain stand-in of Unity's engine: the UI components that the scripts use, with their values only.
using System;

namespace UnityEngine.UI {

	/// <summary>
	/// A label.
	/// </summary>
	public class Text : Behaviour {

		public string text { get; set; } = "";
	}

	/// <summary>
	/// A picture on screen.
	/// </summary>
	public class Image : Behaviour {

		public Sprite sprite { get; set; }
	}

	/// <summary>
	/// A slider from 0 to 1; a value outside is clamped, as in Unity.
	/// </summary>
	public class Slider : Behaviour {

		float current;

		public float value {
			get { return current; }
			set { current = Math.Clamp (value, 0, 1); }
		}
	}
}
