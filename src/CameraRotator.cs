using UnityEngine;

/// <summary>
/// Turns slowly around the Y axis each frame; the speed depends on frame rate.
/// </summary>
public class CameraRotator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0, 0.07f, 0);
	}
}
