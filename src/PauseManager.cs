using UnityEngine;

/// <summary>
/// Holds only a private field and empty update methods.
/// </summary>
public class PauseManager : MonoBehaviour {
	
		
		private int helicopterSelected;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
