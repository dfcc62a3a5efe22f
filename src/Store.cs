/*
 * Shows the player's cash from PlayerPrefs on start and after a rewarded video, which pops up a
 * message, adds 100 bucks through GlobalGameObject, then refreshes the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour {

public Text myBucksIndicator;
	// Use this for initialization
	void Start () {
		int cash = PlayerPrefs.GetInt("CurrentCash");
		myBucksIndicator.text = ""+ cash;
	}
	
	// Update is called once per frame
	void Update () {
	}

public void userCompletedChartboostVideo()
	{
		GameObject.Find("PopUpManager").GetComponent<PopUpManager>().DisplayPopUp();
		GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpHeadingText.text = "Congratulations";
		GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpMessageText.text = "You have earned 100 bucks";
		GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>().addBucks(100);
		// Rereads CurrentCash from PlayerPrefs after the reward is added.
		updateMyBucks();
	}	

	public void updateMyBucks()
	{
		int cash = PlayerPrefs.GetInt("CurrentCash");
		myBucksIndicator.text = ""+ cash;
		
	}	




}
