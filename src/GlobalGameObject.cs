/*
 * Keeps one persistent object that owns the player's saved progress. On the first run it seeds
 * PlayerPrefs with each mission's objective text, reward, unlock price and lock flag, plus the
 * helicopter locks and prices; afterwards it only changes the cash balance. Awake keeps a single
 * instance across scene loads, so the seeding in Start runs only on the surviving object. addBucks
 * and removeBucks follow the same pattern: play a coin clip through the scene's SoundManager,
 * restore its click clip, then read, change and save CurrentCash. Other scenes read the seeded
 * values directly by building key names such as Mission3Reward.
 */
using UnityEngine;

public class GlobalGameObject : MonoBehaviour {

	public AudioClip clickSound;
	public AudioClip bucksSpentAudio;
	public AudioClip bucksAddedAudio;

	/// <summary>
	/// Shared across scenes; the first instance to wake sets it and OnDestroy clears it, so a later
	/// scene's copy is discarded while it is set.
	/// </summary>
	static GlobalGameObject instance = null;

	void Awake()
	{
		// A second copy that arrives with a new scene is removed at once, before its Start can
		// run, so the first instance keeps its audio clip references.
		if (instance) {
			DestroyImmediate(gameObject);
		}
		else
		{
			DontDestroyOnLoad(gameObject);
			instance = this;
		}
	}


	// Use this for initialization
	void Start ()
	{
		// The marker key decides whether seeding has already happened; once it exists none of the
		// defaults below are written again, so changing a value here does not reach players who
		// have already run the game.
		if (PlayerPrefs.HasKey ("settingsDone8330")) {
		}
		else {
			PlayerPrefs.SetInt("settingsDone8330",2000);

			PlayerPrefs.SetString("Mission1Objective","Destroy the two tanks guarding the gates to the compound");
			PlayerPrefs.SetString("Mission2Objective","Destroy the 4 anti-aircraft guns on top of the silos");
			PlayerPrefs.SetString("Mission3Objective","Destroy the truck in the compound being guarded by anti-aircraft guns");
			PlayerPrefs.SetString("Mission4Objective","Destroy the jeeps being escorted by the tanks into the compound");
			PlayerPrefs.SetString("Mission5Objective","Destroy all the anti-aircraft guns spread around the compound");
			PlayerPrefs.SetString("Mission6Objective","Destroy the chopper and the guns throughout the compound");
			PlayerPrefs.SetString("Mission7Objective","Destroy the tanks that are guarding the compound");
			PlayerPrefs.SetString("Mission8Objective","Destroy all the jeeps parked around the compound");
			PlayerPrefs.SetString("Mission9Objective","Destroy all the vehicles and guns throughout the compound");
			PlayerPrefs.SetString("Mission10Objective","Destroy the jeeps and anti-aircraft guns within the compound");
			PlayerPrefs.SetString("Mission11Objective","Find and destroy the jeep in the compound which is being guarded by anti-aircraft guns");
			PlayerPrefs.SetString("Mission12Objective","Destroy all tanks and anti-aircraft guns in the compound");
			PlayerPrefs.SetString("Mission13Objective","Destroy the two jeeps being protected by anti-aircraft guns");
			PlayerPrefs.SetString("Mission14Objective","Destroy the convoy before it reaches its destination");
			PlayerPrefs.SetString("Mission15Objective","Destroy the convoy before it leaves the compound");

			// Rewards grow by 50 per mission: mission n pays 100 + 50n, so mission 4 pays 300.
			PlayerPrefs.SetInt("CurrentCash",100);
			PlayerPrefs.SetInt("Mission1Reward",150);
			PlayerPrefs.SetInt("Mission2Reward",200);
			PlayerPrefs.SetInt("Mission3Reward",250);
			PlayerPrefs.SetInt("Mission4Reward",300);
			PlayerPrefs.SetInt("Mission5Reward",350);
			PlayerPrefs.SetInt("Mission6Reward",400);
			PlayerPrefs.SetInt("Mission7Reward",450);
			PlayerPrefs.SetInt("Mission8Reward",500);
			PlayerPrefs.SetInt("Mission9Reward",550);
			PlayerPrefs.SetInt("Mission10Reward",600);
			PlayerPrefs.SetInt("Mission11Reward",650);
			PlayerPrefs.SetInt("Mission12Reward",700);
			PlayerPrefs.SetInt("Mission13Reward",750);
			PlayerPrefs.SetInt("Mission14Reward",800);
			PlayerPrefs.SetInt("Mission15Reward",850);


			// Mission 1 is free; from mission 2 on the price is 100n + 100, so mission 5 costs
			// 600.
			PlayerPrefs.SetInt("Mission1Price",0);
			PlayerPrefs.SetInt("Mission2Price",300);
			PlayerPrefs.SetInt("Mission3Price",400);
			PlayerPrefs.SetInt("Mission4Price",500);
			PlayerPrefs.SetInt("Mission5Price",600);
			PlayerPrefs.SetInt("Mission6Price",700);
			PlayerPrefs.SetInt("Mission7Price",800);
			PlayerPrefs.SetInt("Mission8Price",900);
			PlayerPrefs.SetInt("Mission9Price",1000);
			PlayerPrefs.SetInt("Mission10Price",1100);
			PlayerPrefs.SetInt("Mission11Price",1200);
			PlayerPrefs.SetInt("Mission12Price",1300);
			PlayerPrefs.SetInt("Mission13Price",1400);
			PlayerPrefs.SetInt("Mission14Price",1500);
			PlayerPrefs.SetInt("Mission15Price",1600);

			// Lock flags use a lower-case prefix, unlike the other mission keys; PlayerPrefs keys
			// are case-sensitive, so readers such as LevelCompleted must spell it the same way. 0
			// means unlocked and 1 locked.
			PlayerPrefs.SetInt("mission1Locked",0);
			PlayerPrefs.SetInt("mission2Locked",1);
			PlayerPrefs.SetInt("mission3Locked",1);
			PlayerPrefs.SetInt("mission4Locked",1);
			PlayerPrefs.SetInt("mission5Locked",1);
			PlayerPrefs.SetInt("mission6Locked",1);
			PlayerPrefs.SetInt("mission7Locked",1);
			PlayerPrefs.SetInt("mission8Locked",1);
			PlayerPrefs.SetInt("mission9Locked",1);
			PlayerPrefs.SetInt("mission10Locked",1);
			PlayerPrefs.SetInt("mission11Locked",1);
			PlayerPrefs.SetInt("mission12Locked",1);
			PlayerPrefs.SetInt("mission13Locked",1);
			PlayerPrefs.SetInt("mission14Locked",1);
			PlayerPrefs.SetInt("mission15Locked",1);

			// The first helicopter starts unlocked, and no price key is written for it.
			PlayerPrefs.SetInt("heli1locked",0);
			PlayerPrefs.SetInt("heli2locked",1);
			PlayerPrefs.SetInt("heli3locked",1);
			PlayerPrefs.SetInt("Helicopter2Price",5000);
			PlayerPrefs.SetInt("Helicopter3Price",10000);

			// Written to disk at once so the seeded values survive even if the app closes before
			// another save.
			PlayerPrefs.Save ();

		}
		DontDestroyOnLoad (gameObject);

	}

	void OnDestroy()
	{
		// Only the registered instance clears the slot, so destroying a discarded duplicate leaves
		// it alone.
		if (instance == this) {
			instance = null;
		}
	}

	/// <summary>
	/// Adds amount to the saved balance, so 100 plus 250 stores 350. The SoundManager is looked up
	/// by name on every call, so an object with that name and component must exist in the current
	/// scene.
	/// </summary>
	public void addBucks(int  amount)
	{
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().soundToPlay = bucksAddedAudio;
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		// Putting clickSound back leaves the SoundManager on the click clip for later playSound
		// calls.
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().soundToPlay = clickSound;

		int current = PlayerPrefs.GetInt("CurrentCash");

		current+= amount;

		PlayerPrefs.SetInt("CurrentCash",current);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Subtracts with no lower bound, so an amount larger than the balance stores a negative value;
	/// it uses the same sound swap as addBucks.
	/// </summary>
	public void removeBucks(int  amount)
	{
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().soundToPlay = bucksSpentAudio;
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().soundToPlay = clickSound;

		int current = PlayerPrefs.GetInt("CurrentCash");
		
		current-= amount;
		
		PlayerPrefs.SetInt("CurrentCash",current);
		PlayerPrefs.Save ();
	}
}
