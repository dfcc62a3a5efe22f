/*
 * Builds each scene's objects for Engine, which calls Build after removing the previous scene's
 * root objects that are not kept across loads. Make, Label and Blanks create objects, Text labels
 * and named asset blanks, and the scene methods wire these into the scripts' public fields.
 * AddComponent runs each script's Awake at once, so those fields are filled after Awake but before
 * Start. Inactive objects stay out of GameObject.Find, Click and the printed screen until a script
 * activates them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene that the scripts load by index, with only the objects that they find by name
/// or reach through their fields, named after those fields; clips and sprites are named blanks.
/// </summary>
public static class Scenes {

	public static void Build (int index) {
		// Indexes outside 0 to 5 build nothing and leave an empty scene.
		switch (index) {
		case 0:
			MainMenu ();
			break;
		case 1:
			Make ("Loading").AddComponent<Loading> ();
			break;
		case 2:
			Gameplay ();
			break;
		case 3:
			LevelCompleted completed = Make ("LevelCompleted").AddComponent<LevelCompleted> ();
			completed.rewardText = Label ("rewardText");
			completed.currentBucksText = Label ("currentBucksText");
			completed.nextMissionDetails = Label ("nextMissionDetails");
			PopUp ();
			break;
		case 4:
			LevelFailed failed = Make ("LevelFailed").AddComponent<LevelFailed> ();
			failed.currentBucksText = Label ("currentBucksText");
			failed.currentMissionDetails = Label ("currentMissionDetails");
			PopUp ();
			break;
		case 5:
			Make ("Store").AddComponent<Store> ().myBucksIndicator = Label ("myBucksIndicator");
			PopUp ();
			break;
		}
	}

	/// <summary>
	/// The new GameObject registers itself with Engine, and a null parent leaves it at the root.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject made = new GameObject (name);
		made.transform.SetParent (parent?.transform);
		made.SetActive (active);
		return made;
	}

	static Text Label (string name, GameObject parent = null, string text = "", bool active = true) {
		Text label = Make (name, parent, active).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Names start at 1: Blanks&lt;Sprite&gt; ("mission", 15) gives mission1 to mission15.
	/// </summary>
	static T[] Blanks<T> (string name, int count) where T : Object, new () {
		return Enumerable.Range (1, count).Select (n => new T { name = name + n }).ToArray ();
	}

	static void PopUp () {
		PopUpManager popUp = Make ("PopUpManager").AddComponent<PopUpManager> ();
		// The panel starts inactive, so the heading and message under it stay hidden and
		// unfindable by name until DisplayPopUp activates it.
		popUp.popUpPanel = Make ("popUpPanel", null, false);
		popUp.popUpHeadingText = Label ("popUpHeadingText", popUp.popUpPanel);
		popUp.popUpMessageText = Label ("popUpMessageText", popUp.popUpPanel);
		// The quit question is a separate root object and prints only after
		// displayApplicationQuitPopup.
		popUp.quitPopUpPanel = Label ("quitPopUpPanel", null, "Do you want to quit?", false).gameObject;
	}

	/// <summary>
	/// Scene 0 also makes the kept managers; on a return to the menu their Awake removes the new copies.
	/// </summary>
	static void MainMenu () {
		GlobalGameObject global = Make ("GlobalGameObject").AddComponent<GlobalGameObject> ();
		AudioClip[] sounds = Blanks<AudioClip> ("sound", 3);
		global.clickSound = sounds [0];
		global.bucksSpentAudio = sounds [1];
		global.bucksAddedAudio = sounds [2];
		GameObject sound = Make ("SoundManager");
		// The AudioSource is added first so it is already on the object when SoundManager's Awake
		// runs; soundToPlay and clickSound are the same clip.
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<SoundManager> ().soundToPlay = sounds [0];
		GameObject music = Make ("MusicManager");
		music.AddComponent<AudioSource> ();
		music.AddComponent<MusicManager> ().songs = Blanks<AudioClip> ("song", 3);
		Make ("AdsInAppManager").AddComponent<AdsInappManager> ();
		Make ("CrossPromotion").AddComponent<CrossPromotion> ();

		GameObject managers = Make ("MainMenuUIManager");
		MainMenuUIManager menu = managers.AddComponent<MainMenuUIManager> ();
		SelectVehicleManager vehicles = managers.AddComponent<SelectVehicleManager> ();
		// While disabled, it gets no Start or Update, but Click still reaches its public methods
		// because Click does not check enabled.
		vehicles.enabled = false;
		menu.playerCash = Label ("playerCash");
		menu.mainMenu = Label ("mainMenu", null, "MAIN MENU").gameObject;
		menu.cashContainer = Make ("cashContainer", null, false);
		// Both managers hold the same object, and its image, price and arrows are children that
		// hide with it.
		menu.SelectHelicopter = vehicles.SelectHelicopter = Label ("SelectHelicopter", null, "SELECT HELICOPTER", false).gameObject;
		vehicles.heliImage = Make ("heliImage", menu.SelectHelicopter).AddComponent<Image> ();
		vehicles.heliSprites = Blanks<Sprite> ("helicopter", 3);
		vehicles.helicopterPrice = Label ("helicopterPrice", menu.SelectHelicopter);
		vehicles.previousArrow = Label ("previousArrow", menu.SelectHelicopter, "<").gameObject;
		vehicles.nextArrow = Label ("nextArrow", menu.SelectHelicopter, ">").gameObject;
		menu.modeSelect = vehicles.modeSelect = Label ("modeSelect", null, "SELECT MODE", false).gameObject;
		menu.LevelSelect = Label ("LevelSelect", null, "SELECT MISSION", false).gameObject;
		menu.levelImage = Make ("levelImage", menu.LevelSelect).AddComponent<Image> ();
		menu.levelSprites = Blanks<Sprite> ("mission", 15);
		menu.missionDetails = Label ("missionDetails", menu.LevelSelect);
		menu.rewardAmount = Label ("rewardAmount", menu.LevelSelect);
		menu.missionPrice = Label ("missionPrice", menu.LevelSelect);
		menu.missionStatusText = Label ("missionStatusText", menu.LevelSelect, "LOCKED");
		menu.levelUnlockedButton = Label ("levelUnlockedButton", menu.LevelSelect, "UNLOCK").gameObject;
		menu.levelStartButton = Label ("levelStartButton", menu.LevelSelect, "START").gameObject;
		menu.levelSelectPreviousArrow = Label ("levelSelectPreviousArrow", menu.LevelSelect, "<").gameObject;
		menu.levelSelectNextArrow = Label ("levelSelectNextArrow", menu.LevelSelect, ">").gameObject;
		menu.controlSelect = Label ("controlSelect", null, "SELECT CONTROLS", false).gameObject;
		PopUp ();
	}

	/// <summary>
	/// Fifteen levels, each with a SpawnPoint and two enemies, and three helicopters, each with
	/// its minigun and gun camera; one camera follows the helicopter as main and top camera.
	/// </summary>
	static void Gameplay () {
		MainGameLogic logic = Make ("MainGameLogic").AddComponent<MainGameLogic> ();
		ThrottleControl throttle = Make ("ThrottleControl").AddComponent<ThrottleControl> ();
		MainGameUIManager hud = Make ("MainGameUIManager").AddComponent<MainGameUIManager> ();
		logic.levelsContainer = Make ("levelsContainer");
		logic.heliYangle = new float [15];
		for (int n = 1; n <= 15; n++) {
			// Level n faces 24·(n−1) degrees, so level 1 gets 0 and level 15 gets 336, all within
			// [0, 360); for example, level 3's spawn point is at (300, 20, 0).
			logic.heliYangle [n - 1] = 24 * (n - 1);
			// Levels start inactive, and their child names repeat, so GameObject.Find and "hit"
			// reach only an active level's objects, taking the first active one in making order.
			GameObject level = Make ("Level_" + n, logic.levelsContainer, false);
			Make ("SpawnPoint", level).transform.position = new Vector3 (100 * n, 20, 0);
			GameObject enemies = Make ("Enemies", level);
			Make ("Enemy1", enemies).AddComponent<DamageManager> ();
			Make ("Enemy2", enemies).AddComponent<DamageManager> ();
		}
		// These four root objects follow WeaponController's slot order and are shared by all three
		// helicopters.
		GameObject[] projectiles = { Make ("Minigun"), Make ("Napalm"), Make ("Rockets"), Make ("Rockets_A2") };
		// One array backs all three fields, so storing a helicopter through logic.helicopter fills
		// the others too.
		logic.helicopter = throttle.listHelicopter = hud.Helicopters = new GameObject [3];
		hud.minigun = new GameObject [3];
		hud.gunCamera = new Camera [3];
		for (int i = 0; i < 3; i++) {
			GameObject helicopter = logic.helicopter [i] = Make ("Helicopter" + (i + 1), null, false);
			helicopter.AddComponent<HelicopterController> ();
			helicopter.AddComponent<DamageManager> ();
			helicopter.AddComponent<WeaponController> ().Projectiles = projectiles;
			hud.minigun [i] = Make ("minigun", helicopter);
			hud.minigun [i].AddComponent<MiniGunManager> ().enabled = false;
			Make ("AimManager", hud.minigun [i]).AddComponent<AimManager> ();
			hud.gunCamera [i] = Make ("gunCamera", helicopter).AddComponent<Camera> ();
		}
		throttle.camera = Make ("mainCamera");
		// The main and top camera are one Camera, and FollowTargetCamera moves it only once its
		// Target is set.
		hud.mainCamera = hud.topCamera = throttle.camera.AddComponent<Camera> ();
		throttle.camera.AddComponent<FollowTargetCamera> ().Offset = new Vector3 (0, 5, -10);
		// This object has no components, but scripts can still find it by name.
		Make ("CNJoystick");
		throttle.slider = Make ("slider").AddComponent<Slider> ();
		throttle.slider.value = 0.5f;
		hud.healthSlider = Make ("healthSlider").AddComponent<Slider> ();
		// The pause menu starts inactive, so its PAUSED text prints only once a script activates
		// it.
		hud.PauseMenu = Make ("PauseMenu", null, false).AddComponent<Image> ();
		hud.PauseMenu.gameObject.AddComponent<Text> ().text = "PAUSED";
	}
}
