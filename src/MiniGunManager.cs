/*
 * Aims the minigun by device tilt each frame and keeps its rotation inside a fixed range. It turns
 * itself off once the AimManager below it is disabled, although the rest of the current frame
 * still runs.
 */
using UnityEngine;

public class MiniGunManager : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update () {
		if (GetComponentInChildren<AimManager>().enabled == false) {
			GetComponent<MiniGunManager>().enabled = false;
		}
		Vector3 dir = Vector3.zero;
		dir.x = -Input.acceleration.y;
		dir.y = Input.acceleration.x;
		if (dir.sqrMagnitude > 1)
			dir.Normalize();
		// dir has length at most 1, so after deltaTime and the factor 25 the gun turns at most 25
		// degrees per second.
		dir *= Time.deltaTime;
		transform.Rotate(dir * 25);

		Debug.Log (transform.eulerAngles.y);

		// Euler angles read back in the range 0 to 360, so a yaw just below zero reads near 358
		// and takes the upper branch, which snaps it to 43.
		if (transform.localEulerAngles.y < 3) {
			transform.eulerAngles = new Vector3(transform.eulerAngles.x , 3 , transform.eulerAngles.z);
		}
		if (transform.localEulerAngles.y > 45) {
			transform.eulerAngles = new Vector3(transform.eulerAngles.x , 43 , transform.eulerAngles.z);
		}
		// A pitch below 1 is pushed up by one degree per frame rather than set outright.
		if (transform.localEulerAngles.x < 1) {
			transform.eulerAngles = new Vector3(transform.eulerAngles.x + 1 , transform.eulerAngles.y , transform.eulerAngles.z);
		}          
		if (transform.localEulerAngles.x > 45) {
			transform.eulerAngles = new Vector3(45 , transform.eulerAngles.y , transform.eulerAngles.z);
		}
		// Roll is zeroed last so the tilt never banks the gun.
		transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x , transform.localEulerAngles.y, 0);

	}
}
