using UnityEngine;

/// <summary>
/// Waits for scene 2 to finish streaming before loading it.
/// </summary>
public class Loading : MonoBehaviour {


	// Update is called once per frame
	void Update () {
		if (Application.GetStreamProgressForLevel (2) == 1) {
			// Restores normal time in case the previous scene left the game paused at timeScale 0.
			Time.timeScale=1;
			Application.LoadLevel (2);
		}
	}
}
