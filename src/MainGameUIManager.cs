/*
 * Handles the in-game controls for the selected helicopter. The Helicopters, gunCamera and minigun
 * arrays are all indexed by the saved SelectedHelicopter, so they must list the helicopters in the
 * same order. Update copies health onto the slider and, while the fire button is held, fires the
 * minigun every frame. The other handlers fire the remaining weapons, pause and resume through
 * Time.timeScale, leave the scene, or switch between the gun camera and the main camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainGameUIManager : MonoBehaviour {

	public GameObject[] Helicopters;

	private int helicopterSelected;

	private bool fireMinigun = false;

	public Camera[] gunCamera;

	public Image PauseMenu;
	public Camera mainCamera;
	public Camera topCamera;
	/// <summary>
	/// 1 means the gun camera is showing and 2 the main camera; Start sets it to 1.
	/// </summary>
	private int activeCamera;

	public Slider healthSlider;


	public GameObject[] minigun;

	// Use this for initialization
	void Start () {
		helicopterSelected = PlayerPrefs.GetInt ("SelectedHelicopter");
		activeCamera = 1;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			PauseClicked();
		}

		// HP is divided by 100, so HP 75 fills the slider to 0.75.
		healthSlider.value = Helicopters [helicopterSelected].GetComponent<DamageManager> ().HP / 100f;

		if (fireMinigun == true) {
			ShootMinigun ();
		}
		else return;
		
	}

	/// <summary>
	/// Pointer down and up bracket a held fire button; between them Update launches weapon slot 0
	/// every frame.
	/// </summary>
	public void OnPointerDown(){
		fireMinigun = true;
	}

	public void OnPointerUp(){
		fireMinigun = false;
	}

	public void ShootMinigun(){
		Helicopters [helicopterSelected].GetComponent<WeaponController> ().LaunchWeapon (0);
	}

	/// <summary>
	/// Each fire method passes a fixed WeaponController slot: 0 for the minigun, 1 for napalm, and
	/// 2 and 3 for the two rocket methods.
	/// </summary>
	public void ShootRockets(){

		Helicopters [helicopterSelected].GetComponent<WeaponController> ().LaunchWeapon (2);
	}

	public void ShootRockets_A2(){
		
		Helicopters [helicopterSelected].GetComponent<WeaponController> ().LaunchWeapon (3);
	}

	public void ShootNapalm(){
		Helicopters [helicopterSelected].GetComponent<WeaponController> ().LaunchWeapon (1);
	}

	public void PauseClicked()
	{

		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		PauseMenu.gameObject.SetActive (true);
		// Setting timeScale to 0 freezes time-based updates until ResumeClicked sets it back to 1.
		Time.timeScale = 0;
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showInterstitialAd ();
		GameObject.Find ("AdsInAppManager").GetComponent<AdsInappManager> ().showVideoAd ();
	}

	public void ResumeClicked()
	{
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		PauseMenu.gameObject.SetActive (false);
		Time.timeScale = 1;
	}

	public void ReplayClicked()
	{
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		GameObject.Find ("MusicManager").GetComponent<MusicManager> ().resumeMusic ();
		// Time.timeScale is left as it is when this is used from the pause menu.
		Application.LoadLevel (1);
	}

	public void MainMenuClicked()
	{
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		GameObject.Find ("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon ();
		 GameObject.Find ("MusicManager").GetComponent<MusicManager> ().resumeMusic ();
		Application.LoadLevel (0);
	}

	public void cameraClicked()
	{
		// Leaving the gun view also zeroes the minigun's local rotation, so it points straight
		// ahead when the gun view returns.
		if (activeCamera == 1) {
			activeCamera=2;
			Helicopters [helicopterSelected].GetComponent<HelicopterController> ().gunCamActive = false;
			gunCamera[helicopterSelected].gameObject.SetActive (false);
			minigun[helicopterSelected].transform.localEulerAngles = new Vector3(0,0,0);
			mainCamera.gameObject.SetActive (true);
		
		} 
		else if (activeCamera == 2) {
			activeCamera=1;
			Helicopters [helicopterSelected].GetComponent<HelicopterController> ().gunCamActive = true;
			mainCamera.gameObject.SetActive (false);
			// Both the main and the top cameras are turned off; this class only ever deactivates
			// topCamera.
			topCamera.gameObject.SetActive (false);
			gunCamera[helicopterSelected].gameObject.SetActive (true);	
		}
	}
}
