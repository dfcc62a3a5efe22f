/*
 * Sets up and watches one mission. Start activates the level object named after the selected
 * mission and places the selected helicopter at that level's spawn point. Update then checks the
 * outcome each frame. In mode 1 an empty Enemies group wins and a destroyed helicopter loses; in
 * mode 0 a destroyed helicopter returns to build index 0. Each outcome loads its scene after a
 * three-second delay.
 */
using UnityEngine;
using System.Collections;

public class MainGameLogic : MonoBehaviour {

	public int currentLevel;
	public GameObject levelsContainer;

	private GameObject currentLevelGameObject;
	public float[] heliYangle;
	public GameObject[] helicopter;
	public GameObject currentHelicopter;

	// Use this for initialization
	void Start () {

		currentLevel = PlayerPrefs.GetInt ("MissionSelected");

		// Free flight (mode 0) flies in level 1.
		if (PlayerPrefs.GetInt ("modeSelected") == 0) {
			currentLevel = 1;
		} 
		foreach (Transform child in levelsContainer.transform) {
			
			// Children are matched by name, so mission 3 activates Level_3; if none matches,
			// currentLevelGameObject stays null and the spawn loop below throws.
			if (child.name == "Level_" + currentLevel) {
				currentLevelGameObject = child.gameObject;
				currentLevelGameObject.SetActive (true);
			}
		}	
		
		int helicopterSelected = PlayerPrefs.GetInt ("SelectedHelicopter");

		currentHelicopter = helicopter [helicopterSelected].gameObject;

		foreach (Transform child in currentLevelGameObject.transform) {
			if( child.name == "SpawnPoint" )
			{		
			currentHelicopter.transform.localPosition = new Vector3(child.position.x , child.position.y , child.position.z);
			// heliYangle is indexed from zero, so level 3 takes heliYangle[2]; the array needs an
			// entry for every level in use.
			currentHelicopter.transform.localEulerAngles = new Vector3(currentHelicopter.transform.localEulerAngles.x , heliYangle[currentLevel-1] , currentHelicopter.transform.localEulerAngles.z);
			}
		}
	}

	void Update()
	{
		if (PlayerPrefs.GetInt ("modeSelected") == 1) {
			foreach (Transform child in currentLevelGameObject.transform) {
				// The condition stays true on later frames, so a new WinGame coroutine starts
				// every frame until the first one loads scene 3.
				if (child.name == "Enemies" && child.childCount == 0) {
					StartCoroutine (WinGame ());
				}
			}
			// A destroyed helicopter compares as false through Unity's object null check.
			if (!currentHelicopter)
				StartCoroutine (LoseGame ());
	
		} 
		else if (PlayerPrefs.GetInt ("modeSelected") == 0) {
			if( !currentHelicopter)
				StartCoroutine (BacktoMainMenu());
		}
	}

	IEnumerator WinGame (){
		yield return new WaitForSeconds (3f);

		Application.LoadLevel (3);
	}

	IEnumerator LoseGame (){
		yield return new WaitForSeconds (3f);

		Application.LoadLevel (4);
	}

	IEnumerator BacktoMainMenu (){
		yield return new WaitForSeconds (3f);
		
		Application.LoadLevel (0);

	}

}
