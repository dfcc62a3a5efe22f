using UnityEngine;

/// <summary>
/// Hit points of a helicopter or an enemy, full at 100; the object is destroyed once they run out.
/// </summary>
public class DamageManager : MonoBehaviour {

	public int HP = 100;

	// Update is called once per frame
	void Update () {
		if (HP <= 0) {
			Destroy (gameObject);
		}
	}
}
