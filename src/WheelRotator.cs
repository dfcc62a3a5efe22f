using UnityEngine;

public class WheelRotator : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns 1.5 degrees about local X per frame, so speed follows frame rate: 60 fps gives 90
		// degrees a second.
		transform.Rotate(1.5f,0f,0f);
	}
}
