// Plain stand-in of the ad networks (Chartboost, Leadbolt, Unity Ads, AdMob), none of which is reachable here.
using UnityEngine;

/// <summary>
/// Stand-in of the ad networks: logs what would show. No video is available unless a test's own
/// code sets videoAvailable; a finished video is reported to the Store in the scene.
/// </summary>
public class AdsInappManager : MonoBehaviour {

	public bool videoAvailable;

	static AdsInappManager instance = null;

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

	public void showInterstitialAd () {
		Debug.Log ("ads: an interstitial would show");
	}

	/// <summary>
	/// Plays an available video; its finish credits the Store in the scene, as the network's
	/// reward callback does.
	/// </summary>
	public void showVideoAd () {
		if (!videoAvailable) {
			Debug.Log ("ads: no video available");
			return;
		}
		Debug.Log ("ads: a video plays");
		foreach (Store store in FindObjectsOfType<Store> ()) {
			store.userCompletedChartboostVideo ();
		}
	}

	public void showMoreApps () {
		Debug.Log ("ads: more apps would show");
	}

	public void showRateUs () {
		Debug.Log ("ads: the rate-us page would show");
	}

	public bool _isChartboostHasRewardedVideo () {
		return videoAvailable;
	}

	public bool isLeadboltVideoAvailable () {
		return videoAvailable;
	}

	public bool isUnityAdsVideoAvailable () {
		return videoAvailable;
	}
}
