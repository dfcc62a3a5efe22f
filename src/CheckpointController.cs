using UnityEngine;

/// <summary>
/// Counts the checkpoints of a timed run passed so far.
/// </summary>
public class CheckpointController : MonoBehaviour {

	public int CheckpointId;

	/// <summary>
	/// The helicopter flying through the next checkpoint counts it as passed.
	/// </summary>
	public void OnTriggerEnter ()
	{
		CheckpointId++;
	}
}
