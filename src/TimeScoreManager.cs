/*
 * Runs a timed checkpoint mission. Start reads the mission's time limit and activates the
 * checkpoint group and helicopter for the saved selections. Update counts down, shows checkpoint
 * progress and total time, and loads scene 7 when time runs out. Reaching the last checkpoint
 * renames the landing pad object to LandingPad.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeScoreManager : MonoBehaviour {

	public GameObject[] CheckpointsList;
	public GameObject[] HelicopterList;
	public GameObject landingPad;

	public Text timeRemaining;
	private float timer;

	private int selectedMission;

	private int selectedHelicopter;

	private GameObject currentcheckpoint;

	private GameObject level;
	public Text checkpointCount;

	private float TimeSpent;

	// Use this for initialization
	void Start () {
		timeRemaining.text = ""  + PlayerPrefs.GetInt ("MissionTime");
		timer = PlayerPrefs.GetInt ("MissionTime");


		selectedMission = PlayerPrefs.GetInt ("MissionSelected");

		selectedHelicopter = PlayerPrefs.GetInt ("SelectedHelicopter");

		// Checkpoint groups are indexed from zero, so mission 2 uses CheckpointsList[1].
		CheckpointsList [selectedMission - 1].gameObject.SetActive (true);

		currentcheckpoint = CheckpointsList [selectedMission - 1];

		HelicopterList [selectedHelicopter].gameObject.SetActive (true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		int checkpointCounts = 0;
		// The total is recounted every frame from the group's direct children, so CheckpointId 2
		// in a group of 5 shows 2/5.
		foreach (Transform child in currentcheckpoint.transform) {
			checkpointCounts++;
		}
		
		checkpointCount.text = "" + currentcheckpoint.GetComponent<CheckpointController> ().CheckpointId + "/" + checkpointCounts;

		timer -= Time.deltaTime;

		TimeSpent += Time.deltaTime;
	
		// Rounded to the nearest second, so 4.6 seconds left shows 5.
		timeRemaining.text = "" + Mathf.RoundToInt (timer);

		// The running total is written and saved every frame.
		PlayerPrefs.SetFloat ("TotalTimeSpent" , TimeSpent);
		PlayerPrefs.Save ();

		if (currentcheckpoint.GetComponent<CheckpointController> ().CheckpointId >= checkpointCounts) {

			landingPad.gameObject.name = "LandingPad";

		
		}

		if (timer <= 0) {
			Application.LoadLevel (7);
		}
	
	}
}
