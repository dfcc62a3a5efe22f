/*
 * Runs the mission-complete screen. On load it credits the cleared mission's reward to the saved
 * balance, shows the reward, the new balance and the next mission's objective, unlocks the next
 * mission and requests ads. The mission number read in Start is kept in levelCleared and, after
 * being advanced by one, becomes the mission that nextMissionClicked stores. The remaining
 * handlers play the click sound and then switch scenes or request ads.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleted : MonoBehaviour {

	public Text rewardText;
	public Text currentBucksText;
	public Text nextMissionDetails;

	/// <summary>
	/// Holds the cleared mission while Start builds the texts, then the following mission after the
	/// increment.
	/// </summary>
	private int levelCleared;



	// Use this for initialization
	void Start () {
		GameObject.Find ("MusicManager").GetComponent<MusicManager> ().resumeMusic ();

		levelCleared = PlayerPrefs.GetInt ("MissionSelected");

		rewardText.text = "" + PlayerPrefs.GetInt ("Mission" + levelCleared + "Reward");

		// For mission 15 this asks for Mission16Objective, a key that GlobalGameObject never
		// seeds.
		nextMissionDetails.text = PlayerPrefs.GetString ("Mission" + (levelCleared + 1 ) + "Objective");

		int currentBucks = PlayerPrefs.GetInt ("CurrentCash");

		// The reward is credited each time this scene loads, so clearing mission 3 with 100 cash
		// stores 350.
		currentBucks += PlayerPrefs.GetInt ("Mission" + levelCleared + "Reward");

		PlayerPrefs.SetInt ("CurrentCash", currentBucks);
		PlayerPrefs.Save ();

		currentBucksText.text = "" + (currentBucks);

		levelCleared++;

		// Unlocks the following mission, so after mission 3 it writes mission4Locked = 0; after
		// mission 15 it writes a mission16Locked key.
		PlayerPrefs.SetInt ("mission" + levelCleared + "Locked", 0);
		PlayerPrefs.Save ();

		GameObject.Find ("CrossPromotion").GetComponent<CrossPromotion>().showCPInterstatial ();
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager>().showVideoAd ();
	}

	public void mainMenuClicked(){
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		GameObject.Find ("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon ();
		Application.LoadLevel (0);
	}

	public void replayClicked(){
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		Application.LoadLevel (1);
	}

	public void moreAppsClicked(){
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showMoreApps ();
	}

	public void nextMissionClicked(){
		// levelCleared is 16 after the last mission is cleared, so it is held at 15 and that
		// mission is selected again.
		if (levelCleared > 15) {
			levelCleared = 15;
		}
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		PlayerPrefs.SetInt ("MissionSelected", levelCleared);
		PlayerPrefs.Save ();
		Application.LoadLevel (1);
	}

	public void StoreButtonClicked(){
		Application.LoadLevel (5);

	}

	public void moreVideoCoinsClicked(){

		// Providers are asked in order and the check stops at the first one that reports a video;
		// if none does, an interstitial is requested and the popup shows a sorry message.
		if (GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ()._isChartboostHasRewardedVideo () ||
		    GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().isLeadboltVideoAvailable () ||
		    GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().isUnityAdsVideoAvailable ()) {
			GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showVideoAd ();
		} else {
			GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showInterstitialAd ();
			GameObject.Find ("PopUpManager").GetComponent<PopUpManager> ().DisplayPopUp ();
			GameObject.Find ("PopUpManager").GetComponent<PopUpManager> ().popUpHeadingText.text = "Sorry";
			GameObject.Find ("PopUpManager").GetComponent<PopUpManager> ().popUpMessageText.text = "No Game Available. Please try again later!";
		}
	}
}
