using UnityEngine;

/// <summary>
/// Turns on the minigun aiming script on the parent when this object starts.
/// </summary>
public class AimManager : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		GetComponentInParent<MiniGunManager>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
