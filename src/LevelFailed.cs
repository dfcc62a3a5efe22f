/*
 * Runs the mission-failed screen. On load it resumes music, shows the saved balance unchanged and
 * the objective of the mission just attempted, then requests a cross-promotion interstitial and a
 * video ad. Its button handlers match those of the completed screen: they play the click sound
 * before switching scenes or requesting ads. None of them changes the balance or the mission
 * locks.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailed : MonoBehaviour {

	public Text currentBucksText;
	public Text currentMissionDetails;

	// Use this for initialization
	void Start () {
		GameObject.Find ("MusicManager").GetComponent<MusicManager> ().resumeMusic ();

		int currentBucks = PlayerPrefs.GetInt ("CurrentCash");

		currentBucksText.text = "" + (currentBucks);

		// MissionSelected is not changed here, so the text names the mission that failed, and that
		// mission stays selected for replayClicked.
		currentMissionDetails.text = PlayerPrefs.GetString ("Mission" + PlayerPrefs.GetInt("MissionSelected") + "Objective");

		GameObject.Find ("CrossPromotion").GetComponent<CrossPromotion>().showCPInterstatial ();
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager>().showVideoAd ();
	}


	public void mainMenuClicked(){
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		GameObject.Find ("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon ();
		Application.LoadLevel (0);
	}

	public void moreAppsClicked(){
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showMoreApps ();
	}
	
	public void replayClicked(){
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		Application.LoadLevel (1);
	}

	public void StoreButtonClicked(){
		Application.LoadLevel (5);

	}

	public void moreVideoCoinsClicked(){
		
		// Same fallback as on the completed screen: a video when any provider reports one,
		// otherwise an interstitial plus the sorry popup.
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
