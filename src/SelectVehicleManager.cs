/*
 * Drives a helicopter selection screen over three entries indexed by count from 0 to 2. The arrow
 * handlers change count, swap the sprite and set the price label to an unlock offer or "NEXT",
 * reading PlayerPrefs keys built from count+1. Update hides the previous arrow at 0 and the next
 * arrow at 2, so presses cannot move count past either end. The main button then saves the
 * selection, buys and unlocks the helicopter when cash suffices, or shows a popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectVehicleManager : MonoBehaviour {
public Text helicopterPrice;
int count;
	public GameObject previousArrow, nextArrow, mainCam,SelectHelicopter,modeSelect;
	bool boolnextPressed,boolprevPressed;
public Image heliImage;
public Sprite[] heliSprites;
	// Use this for initialization
	void Start () {
		// The label text doubles as state: NextButtonPressed treats "NEXT" as meaning the
		// helicopter is already unlocked.
		helicopterPrice.text = "NEXT";
	}
	
	// Update is called once per frame
	void Update () {
		if(count ==0)
		{
			previousArrow.gameObject.SetActive(false);
			nextArrow.gameObject.SetActive(true);
		}
		if(count ==1)
		{
			previousArrow.gameObject.SetActive(true);
			nextArrow.gameObject.SetActive(true);
		}
		if(count ==2)
		{
			previousArrow.gameObject.SetActive(true);
			nextArrow.gameObject.SetActive(false);
		}
	}
	
	public void nextPressed()
	{
GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		count ++;
		heliImage.sprite = heliSprites[count];
		// Keys are one-based, so count 1 reads heli2locked and Helicopter2Price; a stored value
		// other than 0 or 1 leaves the previous label in place.
		if(PlayerPrefs.GetInt("heli"+(count+1)+"locked")==1)
		{
			
			helicopterPrice.text ="UNLOCK FOR "+PlayerPrefs.GetInt("Helicopter"+(count+1)+"Price");	
		}
		else if(PlayerPrefs.GetInt("heli"+(count+1)+"locked")==0)
		{			
			helicopterPrice.text = "NEXT";	
		}
	
	}
	
	public void prevPressed()
	{
GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();	
		count --;
		heliImage.sprite = heliSprites[count];
		// Unlike nextPressed, any value other than 1, including a missing key read as 0, shows
		// NEXT.
		if( PlayerPrefs.GetInt("heli"+(count+1)+"locked")==1)
		{
			helicopterPrice.text ="UNLOCK FOR "+PlayerPrefs.GetInt("Helicopter"+(count+1)+"Price");	
		}
		else
		{			
		helicopterPrice.text = "NEXT";	
		}
	
	}
	
	public void NextButtonPressed()
	{
GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();	
		// Comparing the label text decides whether the shown helicopter is already owned.
		if(helicopterPrice.text == "NEXT")
		{
			
			// Stores the zero-based index, unlike the one-based lock and price keys.
			PlayerPrefs.SetInt("SelectedHelicopter",count);
			PlayerPrefs.Save();
			SelectHelicopter.gameObject.SetActive(false);
			modeSelect.gameObject.SetActive(true);
		}	
		
		
		else  if(PlayerPrefs.GetInt("CurrentCash")>=PlayerPrefs.GetInt("Helicopter"+(count+1)+"Price")) 
		{
			// Deducts the price through GlobalGameObject before clearing the lock flag, then
			// selects the helicopter exactly as the NEXT path does.
			GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>().removeBucks(PlayerPrefs.GetInt("Helicopter"+(count+1)+"Price"));
			PlayerPrefs.SetInt("heli"+(count+1)+"locked",0);
			PlayerPrefs.Save();	
			PlayerPrefs.SetInt("SelectedHelicopter",count);
			PlayerPrefs.Save();		
			SelectHelicopter.gameObject.SetActive(false);
			modeSelect.gameObject.SetActive(true);
		
		}	
			else
			{
			// Shows the popup first, then fills in its heading and message.
			GameObject.Find("PopUpManager").GetComponent<PopUpManager>().DisplayPopUp();
			GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpHeadingText.text = "Sorry";
			GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpMessageText.text = "You do not have enough money to unlock this helicopter";
			}
		
	}


	public void SelectVehicleBackButtonPressed()
	{
		// Loads scene index 0; the promotion icon is requested right after the load call.
		Application.LoadLevel(0);
GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon();
	}
	
}
