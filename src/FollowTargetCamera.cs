using UnityEngine;

/// <summary>
/// Keeps the camera at its offset from Target each frame.
/// </summary>
public class FollowTargetCamera : MonoBehaviour {

	public Transform Target;

	public Vector3 Offset;

	// Update is called once per frame
	void Update () {
		if (Target) {
			transform.position = Target.position + Offset;
		}
	}
}
