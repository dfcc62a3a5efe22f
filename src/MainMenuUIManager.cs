/*
 * Runs a main-menu flow of panels: main menu, helicopter select, mode select, level select and
 * control select. It switches between them by toggling their GameObjects and leaves through
 * Application.LoadLevel to build indices 0, 1 and 5. Lasting state lives in PlayerPrefs: the
 * balance in "CurrentCash", per-mission keys built from the mission number such as
 * "mission3Locked" and "Mission3Price", and the choices "modeSelected", "MissionSelected" and
 * "ControlsSelected", which are saved before scene 1 loads. The private count is the mission shown
 * in the level browser; the next and previous handlers move it, Update sets the arrows from it,
 * and unlock and confirm act on it. Helper objects are looked up by name with GameObject.Find on
 * every call.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class MainMenuUIManager: MonoBehaviour{

	public GameObject mainMenu;
	public GameObject SelectHelicopter;
	public GameObject LevelSelect;
	public GameObject modeSelect;
	public GameObject controlSelect;
	public Text playerCash;
	public GameObject mainCam;
	public GameObject cashContainer;
	private int levelToPlay;
	public Text missionDetails;
	public Text rewardAmount;
	public Text missionPrice;
	public GameObject levelUnlockedButton;
	public Text missionStatusText;
	public GameObject levelStartButton;
	/// <summary>
	/// One-based number of the mission on show in the level browser, starting at mission 1; Update
	/// treats 1 and 15 as the two ends.
	/// </summary>
	int count = 1;
	public Image levelImage;
	/// <summary>
	/// Indexed by count-1, so mission 1 shows element 0 and mission 15 shows element 14.
	/// </summary>
	public Sprite[] levelSprites;
	public GameObject levelSelectNextArrow;
	public GameObject levelSelectPreviousArrow;

	void Start(){
		mainMenu.gameObject.SetActive(true);
		playerCash.text = ""+ PlayerPrefs.GetInt("CurrentCash");
	}
	void Update(){
		// Reread every frame so a balance changed elsewhere, for example by removeBucks, shows
		// without an explicit refresh.
		playerCash.text = ""+ PlayerPrefs.GetInt("CurrentCash");
		// count 1 shows only the next arrow, 2 to 14 show both arrows, and 15 shows only the
		// previous arrow; any other value leaves the arrows as they were.
		if(count == 1)
		{
			levelSelectPreviousArrow.gameObject.SetActive(false);
			levelSelectNextArrow.gameObject.SetActive(true);
		}
		else if(count > 1 && count < 15)
		{
			levelSelectPreviousArrow.gameObject.SetActive(true);
			levelSelectNextArrow.gameObject.SetActive(true);
		}else if(count == 15)
		{
			levelSelectNextArrow.gameObject.SetActive(false);
			levelSelectPreviousArrow.gameObject.SetActive(true);
		}
		Debug.Log(count);
		// Escape opens the quit popup only while the main menu panel is active in the hierarchy;
		// in the other panels this handler ignores it.
		if((Input.GetKeyDown(KeyCode.Escape)) && (mainMenu.gameObject.activeInHierarchy))
		{
			GameObject.Find("PopUpManager").GetComponent<PopUpManager>().displayApplicationQuitPopup();
		}
	}
	
	public void playPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().hideCPIcon();
		mainMenu.gameObject.SetActive(false);
		SelectHelicopter.gameObject.SetActive(true);
		// Enables the SelectVehicleManager on this same GameObject, so it only starts working once
		// Play has been pressed.
		gameObject.GetComponent<SelectVehicleManager>().enabled = true;
		cashContainer.gameObject.SetActive(true);
		GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();
	}
	
	public void moreAppsClicked()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showMoreApps();
	}
	
	public void rateUsClicked()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showRateUs();
	}
	
	public void storeClicked()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		// Loading a scene discards the panel state and count; a return to this menu starts again
		// at mission 1.
		Application.LoadLevel(5);
	}
	
	public void HelicopterBackButtonPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		Application.LoadLevel(0);
	}
	
	public void LevelSelectBackButtonPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		LevelSelect.gameObject.SetActive(false);
		SelectHelicopter.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Shows mission num: its price while locked, its objective and its reward. The "levelStatus"
	/// flag is written as 1 when locked and 0 when unlocked.
	/// </summary>
	public void LevelSelected(int num)
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		// The lock flag uses a lowercase "mission" prefix, while price, objective and reward use
		// "Mission". PlayerPrefs keys are case-sensitive, so these are separate keys and must keep
		// that spelling.
		if(PlayerPrefs.GetInt("mission" + num + "Locked") == 1)
		{
			missionPrice.text = "UNLOCK FOR " + PlayerPrefs.GetInt("Mission"+ num + "Price");
			missionDetails.text = PlayerPrefs.GetString("Mission" + num + "Objective");
			rewardAmount.text = "" + PlayerPrefs.GetInt("Mission" + num + "Reward");
			levelToPlay = num;
			
			PlayerPrefs.SetInt("levelStatus", 1);
			PlayerPrefs.Save();
		}
		else
		{
			missionPrice.text = "UNLOCKED";
			missionDetails.text = PlayerPrefs.GetString("Mission" + num + "Objective");
			rewardAmount.text = "" + PlayerPrefs.GetInt("Mission" + num + "Reward");
			levelToPlay = num;
			
			PlayerPrefs.SetInt("levelStatus", 0);
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Redraws the browser for count. A flag of 0 shows the start button and a blank price, and 1
	/// shows the unlock button, the status text and the price. Because GetInt returns 0 for a
	/// missing key, a mission with no flag stored counts as unlocked. Any other value changes only
	/// the sprite.
	/// </summary>
	public void CheckLevelStatus()
	{
		levelImage.sprite = levelSprites[count-1];
		if(PlayerPrefs.GetInt("mission" + count + "Locked") == 0)
		{
			levelUnlockedButton.gameObject.SetActive(false);

			levelStartButton.gameObject.SetActive(true);
			missionStatusText.gameObject.SetActive(false);
			
			missionPrice.text = "" ;
			missionDetails.text = "" + PlayerPrefs.GetString("Mission" + count + "Objective");
			rewardAmount.text = "" + PlayerPrefs.GetInt("Mission" + count + "Reward");
		}	
		else if(PlayerPrefs.GetInt("mission" + count + "Locked") == 1)
		{
			levelUnlockedButton.gameObject.SetActive(true);
			levelStartButton.gameObject.SetActive(false);
			missionStatusText.gameObject.SetActive(true);
			
			missionPrice.text = "UNLOCK FOR " + PlayerPrefs.GetInt("Mission" + count + "Price");
			missionDetails.text = PlayerPrefs.GetString("Mission" + count + "Objective");
			rewardAmount.text = "" + PlayerPrefs.GetInt("Mission" + count + "Reward");
		}
	}
	/// <summary>
	/// Mode 1 stores "modeSelected" as 0 and goes straight to control select, skipping the level
	/// browser. Any other value, for example 2, stores 1, opens the browser and draws mission count
	/// through CheckLevelStatus.
	/// </summary>
	public void modeSelected(int mode)
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		if(mode == 1)
		{
			PlayerPrefs.SetInt("modeSelected",0);
			PlayerPrefs.Save ();
			
			modeSelect.gameObject.SetActive(false);
			controlSelect.gameObject.SetActive(true);
			GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();
		}
		else
		{
			PlayerPrefs.SetInt("modeSelected",1);
			PlayerPrefs.Save ();
			
			modeSelect.SetActive(false);
			LevelSelect.gameObject.SetActive(true);
			CheckLevelStatus();
			GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();
		}
	}
	
	public void ModeBackButtonPressed()
	{
		modeSelect.gameObject.SetActive(false);
		SelectHelicopter.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Increments before indexing, so the new mission is the one drawn: moving from 3 to 4 shows
	/// levelSprites[3] and reads "mission4Locked". The two branches match CheckLevelStatus.
	/// </summary>
	public void GetNextMissionPressed()
	{
		count++;
		levelImage.sprite = levelSprites[count-1];
		if(PlayerPrefs.GetInt("mission" + count + "Locked") == 0)
		{
			levelUnlockedButton.gameObject.SetActive(false);
			Debug.Log("here");
			levelStartButton.gameObject.SetActive(true);
			missionStatusText.gameObject.SetActive(false);
			
			missionPrice.text = "" ;
			missionDetails.text = "" + PlayerPrefs.GetString("Mission" + count + "Objective");
			rewardAmount.text = "" + PlayerPrefs.GetInt("Mission" + count + "Reward");
		}	
		else if(PlayerPrefs.GetInt("mission" + count + "Locked") == 1)
		{
			levelUnlockedButton.gameObject.SetActive(true);
			levelStartButton.gameObject.SetActive(false);
			missionStatusText.gameObject.SetActive(true);
			
			missionPrice.text = "UNLOCK FOR " + PlayerPrefs.GetInt("Mission" + count + "Price");
			missionDetails.text = PlayerPrefs.GetString("Mission" + count + "Objective");
			rewardAmount.text = "" + PlayerPrefs.GetInt("Mission" + count + "Reward");
		}
	}
	
	public void GetPreviousMissionPressed()
	{
		// Decrements before indexing: moving from 4 to 3 shows levelSprites[2] and reads the keys
		// for mission 3.
		count--;
		levelImage.sprite = levelSprites[count-1];
		if(PlayerPrefs.GetInt("mission" + count + "Locked") == 0)
		{
			levelUnlockedButton.gameObject.SetActive(false);
			levelStartButton.gameObject.SetActive(true);
			missionStatusText.gameObject.SetActive(false);
			
			missionPrice.text = "" ;
			missionDetails.text = "" + PlayerPrefs.GetString("Mission" + count + "Objective");
			rewardAmount.text = "" + PlayerPrefs.GetInt("Mission" + count + "Reward");
		}	
		else if(PlayerPrefs.GetInt("mission" + count + "Locked") == 1)
		{
			levelUnlockedButton.gameObject.SetActive(true);
			levelStartButton.gameObject.SetActive(false);
			missionStatusText.gameObject.SetActive(true);
			
			missionPrice.text = "UNLOCK FOR " + PlayerPrefs.GetInt("Mission" + count + "Price");
			missionDetails.text = PlayerPrefs.GetString("Mission" + count + "Objective");
			rewardAmount.text = "" + PlayerPrefs.GetInt("Mission" + count + "Reward");
		}
	}
	
	public void LevelUnlockButtonPressed()
	{
		// Acts only on a locked mission; with any other flag value it returns without changing
		// anything.
		if(PlayerPrefs.GetInt("mission" + count + "Locked") == 1)
		{
			if(PlayerPrefs.GetInt("CurrentCash") >= PlayerPrefs.GetInt("Mission" + count + "Price"))
			{
				// Clears the lock flag before removeBucks deducts the price, then rereads
				// CurrentCash for the label. For example, with 500 cash and a price of 300, the
				// flag becomes 0, removeBucks(300) runs, and the label shows the new balance.
				PlayerPrefs.SetInt("mission" + count + "Locked", 0);
				GameObject.Find ("GlobalGameObject").GetComponent<GlobalGameObject>().removeBucks(PlayerPrefs.GetInt("Mission" + count + "Price"));
				playerCash.text = ""+ PlayerPrefs.GetInt("CurrentCash");
				
				missionPrice.text = "" ;
				levelStartButton.gameObject.SetActive(true);
				levelUnlockedButton.gameObject.SetActive(false);
				missionStatusText.gameObject.SetActive(false);
				
			}
			else
			{
				// Opens the popup first and then fills in its heading and message.
				GameObject.Find ("PopUpManager").GetComponent<PopUpManager>().DisplayPopUp();
					GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpHeadingText.text = "Sorry";
				GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpMessageText.text = "You do not have enough bucks to unlock this level";
			}
		}
		else
		{
			return;
		}
	}
	
	public void levelSelectNextButtonPressed()
	{
		// Refuses the mission on show, count, while it is locked.
		if(PlayerPrefs.GetInt("mission" + count + "Locked") == 1)
		{
			GameObject.Find("PopUpManager").GetComponent<PopUpManager>().DisplayPopUp();
			GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpHeadingText.text = "Sorry";
			GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpMessageText.text = "Please unlock this level first";
		}
		else
		{
			// Stores count, the mission shown in the browser, as the mission to play.
			PlayerPrefs.SetInt("MissionSelected", count);
			PlayerPrefs.Save ();
			
			LevelSelect.gameObject.SetActive(false);
			controlSelect.gameObject.SetActive(true);
		}
	}
	
	public void controlSelected(int num)
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		// Saved before LoadLevel(1), so the next scene can read the chosen controls.
		PlayerPrefs.SetInt("ControlsSelected", num);
		PlayerPrefs.Save ();
		
		Application.LoadLevel(1);
	}
	
	public void ControlSelectBackButtonPressed()
	{
		// Always goes back to mode select, even when control select was reached through the level
		// browser.
		controlSelect.gameObject.SetActive(false);
		modeSelect.gameObject.SetActive(true);
	}
	
	public void moreVideoCoinsClicked()
	{
		// Any one of the three video sources is enough to show a video; the || stops checking at
		// the first one that reports true.
		if(GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>()._isChartboostHasRewardedVideo() || GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().isLeadboltVideoAvailable() || GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().isUnityAdsVideoAvailable())
		{
			GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showVideoAd();
		}
		else
		{
			// With no video available, shows an interstitial and then the popup.
			GameObject.Find("AdsInAppManager").GetComponent<AdsInappManager>().showInterstitialAd();
			GameObject.Find ("PopUpManager").GetComponent<PopUpManager>().DisplayPopUp();
			GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpHeadingText.text = "Sorry";
			GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpMessageText.text = "No Game Available. Please try again later!";
		}
	}
}
