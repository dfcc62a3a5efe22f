// Plain stand-in of Unity's engine: PlayerPrefs, kept in one file in the working folder as on a phone.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Saved settings by key; Save writes them all to playerprefs.txt, read back at the next start.
	/// </summary>
	public static class PlayerPrefs {

		const string File = "playerprefs.txt";
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		static PlayerPrefs () {
			Load ();
		}

		public static int GetInt (string key) {
			return values.TryGetValue (key, out object value) && value is int found ? found : 0;
		}

		public static float GetFloat (string key) {
			return values.TryGetValue (key, out object value) && value is float found ? found : 0;
		}

		public static string GetString (string key) {
			return values.TryGetValue (key, out object value) && value is string found ? found : "";
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static void SetFloat (string key, float value) {
			values [key] = value;
		}

		public static void SetString (string key, string value) {
			values [key] = value;
		}

		public static bool HasKey (string key) {
			return values.ContainsKey (key);
		}

		/// <summary>
		/// One line a key: the key, its kind (i, f or s) and its value, split by tabs.
		/// </summary>
		public static void Save () {
			System.IO.File.WriteAllLines (File, values.Select (pair => pair.Key + "\t" + (pair.Value is int ? "i" : pair.Value is float ? "f" : "s") + "\t" + string.Format (CultureInfo.InvariantCulture, "{0}", pair.Value)));
		}

		/// <summary>
		/// Forgets every key and deletes the file: a new install.
		/// </summary>
		public static void DeleteAll () {
			values.Clear ();
			System.IO.File.Delete (File);
		}

		/// <summary>
		/// Reads the keys as last saved, dropping what was not saved.
		/// </summary>
		internal static void Load () {
			values.Clear ();
			if (!System.IO.File.Exists (File)) {
				return;
			}
			foreach (string line in System.IO.File.ReadAllLines (File)) {
				string[] part = line.Split ('\t', 3);
				values [part [0]] = part [1] == "i" ? int.Parse (part [2]) : part [1] == "f" ? float.Parse (part [2], CultureInfo.InvariantCulture) : part [2];
			}
		}
	}
}
