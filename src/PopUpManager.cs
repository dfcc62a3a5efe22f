using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene's popup: a message with a heading, and the question whether to quit.
/// </summary>
public class PopUpManager : MonoBehaviour {

	public GameObject popUpPanel;
	public Text popUpHeadingText;
	public Text popUpMessageText;
	public GameObject quitPopUpPanel;

	public void DisplayPopUp () {
		popUpPanel.SetActive (true);
	}

	public void displayApplicationQuitPopup () {
		quitPopUpPanel.SetActive (true);
	}

	public void closePopUp () {
		popUpPanel.SetActive (false);
	}

	public void quitYesClicked () {
		Application.Quit ();
	}

	public void quitNoClicked () {
		quitPopUpPanel.SetActive (false);
	}
}
