/*
 * Controls the chosen helicopter's lift with a UI slider. Start pauses music, activates the
 * helicopter saved in SelectedHelicopter and points the follow camera at it. Update then changes
 * HelicopterController.EngineForce every frame according to the slider's band.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThrottleControl : MonoBehaviour {

	public GameObject camera;

	public GameObject[] listHelicopter;

	private GameObject helicopter;

	public Slider slider;
	
	private int selectedHelicopter;
	 
	private int controlsSelected;

	// Use this for initialization
	void Start () {

		GameObject.Find ("MusicManager").GetComponent<MusicManager> ().pauseMusic ();

		controlsSelected = PlayerPrefs.GetInt ("ControlsSelected");

		// Control scheme 1 hides the on-screen joystick, which is found by name.
		if (controlsSelected == 1) {
			GameObject.Find ("CNJoystick").SetActive(false);
		}

		selectedHelicopter = PlayerPrefs.GetInt ("SelectedHelicopter");


		// listHelicopter needs an entry for every selectable index.
		helicopter = listHelicopter [selectedHelicopter];

		helicopter.gameObject.SetActive (true);

		camera.GetComponent<FollowTargetCamera> ().Target = helicopter.transform;

	}

	void Update()
	{

		// Skipped once the helicopter is destroyed or has no HelicopterController. Changes are
		// made per frame and are not scaled by time, so at 60 frames per second full throttle adds
		// 6 to EngineForce each second.
		if (helicopter) {
			if (helicopter.GetComponent<HelicopterController> ()) {
		// Slider bands: at least 0.775 climbs fast, above 0.5 climbs slowly, 0.4 to 0.5 falls
		// slowly, below 0.4 falls fast, and 0 sets the engine force to zero.
		if (slider.value >= 77.5f/100)
			helicopter.GetComponent<HelicopterController>().EngineForce +=0.1f;

		else if (slider.value > 50f/100)
			helicopter.GetComponent<HelicopterController>().EngineForce +=0.008f;

		else if (slider.value >= 40f/100 && slider.value <= 50f/100)
			helicopter.GetComponent<HelicopterController>().EngineForce -=0.008f;

		else if (slider.value < 40f/100 && slider.value > 0)
			helicopter.GetComponent<HelicopterController>().EngineForce -=0.1f;

		else if (slider.value == 0)
			helicopter.GetComponent<HelicopterController>().EngineForce =0;
			}
		}
	}


	
}
