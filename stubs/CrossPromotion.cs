// Plain stand-in of the cross-promotion service, which is not reachable here.
using UnityEngine;

/// <summary>
/// Stand-in of the cross-promotion service: logs what would show.
/// </summary>
public class CrossPromotion : MonoBehaviour {

	static CrossPromotion instance = null;

	void Awake () {
		if (instance) {
			DestroyImmediate (gameObject);
		}
		else {
			DontDestroyOnLoad (gameObject);
			instance = this;
		}
	}

	void OnDestroy () {
		if (instance == this) {
			instance = null;
		}
	}

	public void showCPIcon () {
		Debug.Log ("cross-promotion: icon shown");
	}

	public void hideCPIcon () {
		Debug.Log ("cross-promotion: icon hidden");
	}

	public void showCPInterstatial () {
		Debug.Log ("cross-promotion: an interstitial would show");
	}
}
