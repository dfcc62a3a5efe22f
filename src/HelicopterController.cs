using UnityEngine;

/// <summary>
/// Climbs EngineForce units a second, falling while it is below zero; the gun camera starts active.
/// </summary>
public class HelicopterController : MonoBehaviour {

	public float EngineForce;

	public bool gunCamActive = true;

	// Update is called once per frame
	void Update () {
		transform.position = transform.position + new Vector3 (0, EngineForce * Time.deltaTime, 0);
	}
}
