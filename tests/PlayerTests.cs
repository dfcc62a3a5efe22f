/*
 * Drives the whole game from a fresh install through Player.Run, one typed command per line, and
 * checks the screen text it returns, the saved PlayerPrefs, the scene objects and the lines
 * written to standard error. Each test's constructor wipes the prefs and restarts the player.
 * Helpers then chain the commands that lead through the menus: helicopter panel, mode, mission
 * list and controls, into a running mission. Screens that load a scene start with "scene N", so
 * StartsWith checks which scene opened. Wins, losses and timers are driven by "hit" and "wait"
 * commands.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// What scenes 0 to 5 do, run through the player from a new install, as typed lines.
/// </summary>
public class PlayerTests {

	/// <summary>
	/// Collects everything written to standard error, where the ads and cross-promotion code report
	/// what they would show.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	/// <summary>
	/// xUnit builds a new instance for every test, so each test starts from empty prefs and a
	/// freshly started player.
	/// </summary>
	public PlayerTests () {
		Console.SetError (log);
		PlayerPrefs.DeleteAll ();
		Player.Start ();
	}

	/// <summary>
	/// Player.Run returns the whole screen after each line; the fold discards the earlier screens
	/// and keeps the last. With no lines it returns "".
	/// </summary>
	static string Run (params string[] lines) {
		return lines.Aggregate ("", (screen, line) => Player.Run (line));
	}

	static T Find<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}

	/// <summary>
	/// Counts every Transform carrying the name across all live objects, so a result of exactly 1
	/// shows an object is neither missing nor duplicated.
	/// </summary>
	static int Count (string name) {
		return UnityEngine.Object.FindObjectsOfType<Transform> ().Count (t => t.name == name);
	}

	/// <summary>
	/// The path is: menu, default helicopter, mission mode (modeSelected 2), then next-mission
	/// presses, start and touch controls (controlSelected 0). The mission must already be unlocked,
	/// or the start press only shows the "Please unlock this level first" popup.
	/// </summary>
	static string StartMission (int mission) {
		Run ("playPressed", "NextButtonPressed", "modeSelected 2");
		for (int n = 1; n < mission; n++) {
			Run ("GetNextMissionPressed");
		}
		return Run ("levelSelectNextButtonPressed", "controlSelected 0");
	}

	/// <summary>
	/// Four seconds is longer than the three-second delay measured in
	/// MissionIsWonThreeSecondsAfterTheLastEnemyIsDestroyed, so the returned screen is the
	/// completed-mission scene.
	/// </summary>
	static string Win () {
		return Run ("hit Enemy1 100", "hit Enemy2 100", "wait 4");
	}

	[Fact]
	public void FirstLaunchSeedsTheEconomyOnceAndALaterStartKeepsTheCash () {
		// The first start seeds 100 cash and the mission and helicopter tables. The empty line
		// only fetches the current screen.
		Assert.Contains ("playerCash: 100", Run (""));
		Assert.Equal ("Destroy the convoy before it leaves the compound", PlayerPrefs.GetString ("Mission15Objective"));
		Assert.Equal (850, PlayerPrefs.GetInt ("Mission15Reward"));
		Assert.Equal (1600, PlayerPrefs.GetInt ("Mission15Price"));
		Assert.Equal (1, PlayerPrefs.GetInt ("mission15Locked"));
		Assert.Equal (10000, PlayerPrefs.GetInt ("Helicopter3Price"));
		// A second Start must not reseed the cash, so the saved 700 survives.
		PlayerPrefs.SetInt ("CurrentCash", 700);
		PlayerPrefs.Save ();
		Assert.Contains ("playerCash: 700", Player.Start ());
	}

	[Fact]
	public void MainMenuOpensTheHelicopterPanelMoreAppsRateUsAndTheStore () {
		string screen = Run ("playPressed");
		Assert.Contains ("SelectHelicopter: SELECT HELICOPTER", screen);
		// Opening the helicopter panel hides the main menu.
		Assert.DoesNotContain ("mainMenu", screen);
		Assert.Contains ("cross-promotion: icon hidden", log.ToString ());
		Assert.Contains ("ads: an interstitial would show", log.ToString ());
		Assert.Contains ("mainMenu: MAIN MENU", Run ("HelicopterBackButtonPressed", "moreAppsClicked", "rateUsClicked"));
		Assert.Contains ("ads: more apps would show", log.ToString ());
		Assert.Contains ("ads: the rate-us page would show", log.ToString ());
		Assert.StartsWith ("scene 5", Run ("storeClicked"));
	}

	[Fact]
	public void HelicopterBrowsingShowsSpritePriceAndArrowsWithinTheThree () {
		Run ("playPressed");
		string screen = Run ("nextPressed");
		// The second helicopter costs 5000 and has both arrows. The third, at 10000, loses the
		// next arrow, and back at the first the price line reads NEXT with no previous arrow.
		Assert.Contains ("helicopterPrice: UNLOCK FOR 5000\npreviousArrow: <\nnextArrow: >", screen);
		Assert.Equal ("helicopter2", Find<Image> ("heliImage").sprite.name);
		screen = Run ("nextPressed");
		Assert.Contains ("helicopterPrice: UNLOCK FOR 10000\npreviousArrow: <\n", screen);
		Assert.DoesNotContain ("nextArrow", screen);
		screen = Run ("prevPressed", "prevPressed");
		Assert.Contains ("helicopterPrice: NEXT\nnextArrow: >", screen);
		Assert.DoesNotContain ("previousArrow", screen);
		Assert.Contains ("mainMenu: MAIN MENU", Run ("SelectVehicleBackButtonPressed"));
	}

	[Fact]
	public void BuyingAHelicopterNeedsItsPriceThenChargesUnlocksAndSelectsIt () {
		Run ("playPressed", "nextPressed");
		// With the seeded 100 cash the 5000 helicopter is refused. After 6000 is written to the
		// prefs, the retry charges 6000 - 5000 = 1000 and moves on to mode select.
		Assert.Contains ("popUpMessageText: You do not have enough money to unlock this helicopter", Run ("NextButtonPressed"));
		PlayerPrefs.SetInt ("CurrentCash", 6000);
		string screen = Run ("closePopUp", "NextButtonPressed");
		Assert.Contains ("playerCash: 1000\nmodeSelect: SELECT MODE\n", screen);
		Assert.Equal (0, PlayerPrefs.GetInt ("heli2locked"));
		// The selected helicopter is stored zero-based, so the second one is 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedHelicopter"));
		Assert.Equal ("sound2", Find<AudioSource> ("SoundManager").clip.name);
	}

	[Fact]
	public void ModeLeadsToControlsOrMissionsAndTheBackButtonsReturn () {
		Run ("playPressed", "NextButtonPressed");
		// The stored mode is the command's argument minus one: 1 stores 0 (leading to controls)
		// and 2 stores 1 (leading to the mission list).
		Assert.Contains ("controlSelect: SELECT CONTROLS", Run ("modeSelected 1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("modeSelected"));
		Assert.Contains ("modeSelect: SELECT MODE", Run ("ControlSelectBackButtonPressed"));
		Assert.Contains ("LevelSelect: SELECT MISSION", Run ("modeSelected 2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("modeSelected"));
		Assert.Contains ("SelectHelicopter: SELECT HELICOPTER", Run ("LevelSelectBackButtonPressed"));
		Assert.Contains ("SelectHelicopter: SELECT HELICOPTER", Run ("NextButtonPressed", "ModeBackButtonPressed"));
	}

	[Fact]
	public void MissionListShowsEachMissionWithArrowsWithinOneToFifteen () {
		Run ("playPressed", "NextButtonPressed");
		string screen = Run ("modeSelected 2");
		// Mission 1 starts open: an empty price, START instead of UNLOCK, and only a next arrow.
		Assert.Contains ("missionDetails: Destroy the two tanks guarding the gates to the compound\nrewardAmount: 150\nmissionPrice: \nlevelStartButton: START\nlevelSelectNextArrow: >", screen);
		screen = Run ("GetNextMissionPressed");
		Assert.Contains ("rewardAmount: 200\nmissionPrice: UNLOCK FOR 300\nmissionStatusText: LOCKED\nlevelUnlockedButton: UNLOCK\nlevelSelectPreviousArrow: <\nlevelSelectNextArrow: >", screen);
		Assert.Equal ("mission2", Find<Image> ("levelImage").sprite.name);
		// Stepping on from mission 2 to mission 15 removes the next arrow at the end; one step
		// back shows mission 14's price of 1500.
		for (int n = 3; n <= 15; n++) {
			screen = Run ("GetNextMissionPressed");
		}
		Assert.Contains ("missionDetails: Destroy the convoy before it leaves the compound\nrewardAmount: 850\nmissionPrice: UNLOCK FOR 1600", screen);
		Assert.DoesNotContain ("levelSelectNextArrow", screen);
		Assert.Contains ("missionPrice: UNLOCK FOR 1500", Run ("GetPreviousMissionPressed"));
	}

	[Fact]
	public void UnlockingAMissionNeedsItsPriceThenChargesAndShowsStart () {
		Run ("playPressed", "NextButtonPressed", "modeSelected 2", "GetNextMissionPressed");
		// Mission 2 costs 300, more than the seeded 100. With 500 the unlock leaves 200, and the
		// panel switches to START with no LOCKED label.
		Assert.Contains ("popUpMessageText: You do not have enough bucks to unlock this level", Run ("LevelUnlockButtonPressed"));
		PlayerPrefs.SetInt ("CurrentCash", 500);
		string screen = Run ("closePopUp", "LevelUnlockButtonPressed");
		Assert.Contains ("playerCash: 200", screen);
		Assert.Contains ("missionPrice: \nlevelStartButton: START", screen);
		Assert.DoesNotContain ("LOCKED", screen);
		Assert.Equal (0, PlayerPrefs.GetInt ("mission2Locked"));
	}

	[Fact]
	public void ControlsAreStoredAndTheLoadingSceneStartsTheGame () {
		Run ("playPressed", "NextButtonPressed", "modeSelected 2", "levelSelectNextButtonPressed");
		// Choosing controls 1 loads the gameplay scene (2) and stores the choice.
		Assert.StartsWith ("scene 2", Run ("controlSelected 1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ControlsSelected"));
	}

	[Fact]
	public void ThrottleBandsChangeEngineForceSoTheHelicopterClimbsOrFallsAndHealthFollowsHp () {
		StartMission (1);
		HelicopterController helicopter = Find<HelicopterController> ("Helicopter1");
		// Each pair is a slider value and the change one slider command makes to EngineForce:
		// above 0.7 it is +0.1, in the middle bands +0.008 or -0.008, and low down -0.1. Compared
		// to four decimal places.
		foreach (var band in new[] { ("0.8", 0.1f), ("0.6", 0.008f), ("0.45", -0.008f), ("0.2", -0.1f) }) {
			float before = helicopter.EngineForce;
			Run ("slider slider " + band.Item1);
			Assert.Equal (before + band.Item2, helicopter.EngineForce, 4);
		}
		float height = helicopter.transform.position.y;
		Run ("slider slider 0.9", "wait 1");
		Assert.True (helicopter.transform.position.y > height);
		// The height is sampled only after two seconds at low throttle, and the following second
		// must still lose height.
		Run ("slider slider 0.2", "wait 2");
		height = helicopter.transform.position.y;
		Run ("wait 1");
		Assert.True (helicopter.transform.position.y < height);
		// A hit of 100 destroys the helicopter elsewhere in these tests, so 40 damage leaves 0.6
		// on the health slider.
		Assert.Contains ("healthSlider: 0.6", Run ("hit Helicopter1 40"));
	}

	[Fact]
	public void WeaponsLaunchTheirSlotsAndTheCameraButtonSwitchesCameras () {
		StartMission (1);
		// Holding the fire button for half a second leaves six minigun rounds in the scene.
		Run ("OnPointerDown", "wait 0.5", "OnPointerUp", "wait 0.5");
		Assert.Equal (6, Count ("Minigun(Clone)"));
		Run ("ShootRockets", "ShootRockets_A2", "ShootNapalm");
		// Counts are non-negative integers, so a product of 1 means each weapon spawned exactly
		// one projectile.
		Assert.Equal (1, Count ("Rockets(Clone)") * Count ("Rockets_A2(Clone)") * Count ("Napalm(Clone)"));
		Assert.Equal (GameObject.Find ("Helicopter1").transform.position.x, GameObject.Find ("Napalm(Clone)").transform.position.x);
		HelicopterController helicopter = Find<HelicopterController> ("Helicopter1");
		Run ("cameraClicked");
		// A GameObject converts to false when Find returns null. After one click neither the
		// gun-camera flag nor its object exists; the second click brings the gun camera in and
		// removes the main camera.
		Assert.False (helicopter.gunCamActive || GameObject.Find ("gunCamera"));
		Run ("cameraClicked");
		Assert.True (helicopter.gunCamActive && GameObject.Find ("gunCamera") && !GameObject.Find ("mainCamera"));
	}

	[Fact]
	public void PauseStopsTimeThenResumeReplayAndMainMenu () {
		StartMission (1);
		Assert.Contains ("PauseMenu: PAUSED", Run ("PauseClicked"));
		// Pause stops time by setting timeScale to 0. Resume and Replay both restore 1, and escape
		// during play opens the same pause menu.
		Assert.Equal (0, Time.timeScale);
		Assert.DoesNotContain ("PauseMenu", Run ("ResumeClicked"));
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("PauseMenu: PAUSED", Run ("escape"));
		Assert.StartsWith ("scene 2", Run ("ReplayClicked"));
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("mainMenu: MAIN MENU", Run ("PauseClicked", "MainMenuClicked"));
	}

	[Fact]
	public void MissionIsWonThreeSecondsAfterTheLastEnemyIsDestroyed () {
		StartMission (1);
		// Destroying one enemy does not end the mission even after 4 seconds. After the last
		// enemy, the screen is still gameplay at 2.5 s and the win scene (3) at 3.5 s.
		Assert.StartsWith ("scene 2", Run ("hit Enemy1 100", "wait 4"));
		Assert.StartsWith ("scene 2", Run ("hit Enemy2 100", "wait 2.5"));
		Assert.StartsWith ("scene 3", Run ("wait 1"));
	}

	[Fact]
	public void MissionIsLostThreeSecondsAfterTheHelicopterIsDestroyed () {
		StartMission (1);
		Assert.StartsWith ("scene 2", Run ("hit Helicopter1 100", "wait 2.5"));
		// Scene 4 is the failed screen; it also appears between 2.5 and 3.5 seconds after the
		// loss.
		Assert.StartsWith ("scene 4", Run ("wait 1"));
	}

	[Fact]
	public void FreeFlightLostReturnsToTheMenu () {
		Run ("playPressed", "NextButtonPressed", "modeSelected 1", "controlSelected 0");
		// In free flight a loss goes straight back to the main menu, scene 0.
		Assert.StartsWith ("scene 0", Run ("hit Helicopter1 100", "wait 4"));
	}

	[Fact]
	public void MissionCompletedPaysUnlocksTheNextAndOpensItOrTheStore () {
		StartMission (1);
		// The reward of 150 is added to the seeded 100, giving 250. Winning mission 2 then adds
		// its 200, giving 450, which the store shows too.
		Assert.Contains ("scene 3\nrewardText: 150\ncurrentBucksText: 250\nnextMissionDetails: Destroy the 4 anti-aircraft guns on top of the silos", Win ());
		Assert.Equal (0, PlayerPrefs.GetInt ("mission2Locked"));
		Run ("moreAppsClicked");
		Assert.Contains ("ads: more apps would show", log.ToString ());
		// Next mission stores mission 2 as selected and loads its level object.
		Assert.StartsWith ("scene 2", Run ("nextMissionClicked"));
		Assert.Equal (2, PlayerPrefs.GetInt ("MissionSelected"));
		Assert.True (GameObject.Find ("Level_2"));
		Assert.Contains ("currentBucksText: 450", Win ());
		Assert.Contains ("scene 5\nmyBucksIndicator: 450", Run ("StoreButtonClicked"));
	}

	[Fact]
	public void NextMissionStaysAtFifteenAfterTheLast () {
		// The prefs are written after the constructor's Start, so mission 15 is open when the list
		// is read.
		PlayerPrefs.SetInt ("mission15Locked", 0);
		StartMission (15);
		Assert.Contains ("rewardText: 850", Win ());
		Run ("nextMissionClicked");
		// There is no mission 16, so the selection stays at 15.
		Assert.Equal (15, PlayerPrefs.GetInt ("MissionSelected"));
	}

	[Fact]
	public void MissionFailedShowsCashAndObjectiveAndReplaysTheSameMission () {
		StartMission (1);
		// A loss pays nothing: cash stays 100, and the screen repeats the current mission's
		// objective.
		Assert.Contains ("scene 4\ncurrentBucksText: 100\ncurrentMissionDetails: Destroy the two tanks guarding the gates to the compound", Run ("hit Helicopter1 100", "wait 4"));
		Run ("moreAppsClicked");
		Assert.Contains ("ads: more apps would show", log.ToString ());
		// Replay reloads the same level, Level_1.
		Assert.StartsWith ("scene 2", Run ("replayClicked"));
		Assert.True (GameObject.Find ("Level_1"));
		Run ("hit Helicopter1 100", "wait 4");
		Assert.Contains ("scene 5", Run ("StoreButtonClicked"));
	}

	[Fact]
	public void StoreCreditsAFinishedVideoWithCongratulations () {
		Assert.Contains ("scene 5\nmyBucksIndicator: 100", Run ("storeClicked"));
		// With no video available the cash stays at 100. Once the ads object reports one, the
		// video credits 100 and shows the congratulations popup with sound3.
		Assert.Contains ("myBucksIndicator: 100", Run ("showVideoAd"));
		Find<AdsInappManager> ("AdsInAppManager").videoAvailable = true;
		string screen = Run ("showVideoAd");
		Assert.Contains ("myBucksIndicator: 200", screen);
		Assert.Contains ("popUpHeadingText: Congratulations\npopUpMessageText: You have earned 100 bucks", screen);
		Assert.Equal ("sound3", Find<AudioSource> ("SoundManager").clip.name);
	}

	[Fact]
	public void MusicPlaysInTurnPausesInGameAndEachManagerStaysOne () {
		AudioSource music = Find<AudioSource> ("MusicManager");
		Assert.True (music.isPlaying && music.clip.name == "song1");
		// Each change steps to the next song; two changes reach song3, and a third wraps back to
		// song1.
		Run ("changeMusic", "changeMusic");
		Assert.Equal ("song3", music.clip.name);
		Run ("changeMusic");
		Assert.True (music.isPlaying && music.clip.name == "song1");
		Run ("playPressed");
		Assert.True (Find<AudioSource> ("SoundManager").isPlaying && Find<AudioSource> ("SoundManager").clip.name == "sound1");
		StartMission (1);
		// Gameplay pauses the music and the main menu resumes it.
		Assert.False (music.isPlaying);
		Run ("MainMenuClicked");
		Assert.True (music.isPlaying);
		// After several scene loads, each persistent manager must still exist exactly once.
		Assert.Equal (1, Count ("GlobalGameObject") * Count ("SoundManager") * Count ("MusicManager") * Count ("AdsInAppManager") * Count ("CrossPromotion"));
	}

	[Fact]
	public void EscapeOnTheMainMenuAsksWhetherToQuitAndYesQuits () {
		// Escape asks about quitting only from the main menu, not from the helicopter panel.
		// Answering yes ends the screen with "quit" and sets Engine.quitRequested.
		Assert.DoesNotContain ("quitPopUpPanel", Run ("playPressed", "escape"));
		Assert.Contains ("quitPopUpPanel: Do you want to quit?", Run ("HelicopterBackButtonPressed", "escape"));
		Assert.DoesNotContain ("quitPopUpPanel", Run ("quitNoClicked"));
		Assert.EndsWith ("quit\n", Run ("escape", "quitYesClicked"));
		Assert.True (Engine.quitRequested);
	}

	[Fact]
	public void StartingALockedMissionIsRefusedAnOpenOneOpensTheControlsAndLevelSelectedShowsAMission () {
		Run ("playPressed", "NextButtonPressed", "modeSelected 2", "GetNextMissionPressed");
		// Mission 2 is still locked, so starting it is refused. LevelSelected jumps straight to
		// mission 3's details.
		Assert.Contains ("popUpMessageText: Please unlock this level first", Run ("levelSelectNextButtonPressed"));
		string screen = Run ("closePopUp", "LevelSelected 3");
		Assert.Contains ("missionDetails: Destroy the truck in the compound being guarded by anti-aircraft guns\nrewardAmount: 250\nmissionPrice: UNLOCK FOR 400", screen);
		// Going back to mission 1 and starting it opens the controls and stores mission 1.
		Assert.Contains ("controlSelect: SELECT CONTROLS", Run ("GetPreviousMissionPressed", "levelSelectNextButtonPressed"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MissionSelected"));
	}

	[Fact]
	public void GameplayPlacesTheChosenHelicopterAtItsLevelsSpawnPointAndFreeFlightInLevelOne () {
		PlayerPrefs.SetInt ("mission3Locked", 0);
		StartMission (3);
		Transform helicopter = GameObject.Find ("Helicopter1").transform;
		// Mission 3 spawns the helicopter at x 300 facing 48 degrees, with the camera 10 units
		// behind on z. Only the chosen helicopter is created.
		Assert.Equal (300, helicopter.position.x);
		Assert.Equal (48, helicopter.eulerAngles.y);
		Assert.Equal (helicopter.position.z - 10, GameObject.Find ("mainCamera").transform.position.z);
		Assert.False (GameObject.Find ("Helicopter2"));
		// Controls 0 adds the on-screen joystick; controls 1 does not.
		Assert.True (GameObject.Find ("CNJoystick"));
		Assert.False (Find<AudioSource> ("MusicManager").isPlaying);
		// Free flight uses Level_1, where the spawn x is 100.
		Run ("MainMenuClicked", "playPressed", "NextButtonPressed", "modeSelected 1", "controlSelected 1");
		Assert.True (GameObject.Find ("Level_1"));
		Assert.Equal (100, GameObject.Find ("Helicopter1").transform.position.x);
		Assert.False (GameObject.Find ("CNJoystick"));
	}

	[Fact]
	public void VideoForCoinsWithoutAVideoShowsTheSorryPopupAndWithOnePlaysIt () {
		// The sorry popup appears from the main menu, the win screen and the loss screen alike
		// while no video is available.
		Assert.Contains ("popUpMessageText: No Game Available. Please try again later!", Run ("moreVideoCoinsClicked"));
		StartMission (1);
		Win ();
		Assert.Contains ("popUpMessageText: No Game Available. Please try again later!", Run ("moreVideoCoinsClicked"));
		Run ("replayClicked", "hit Helicopter1 100", "wait 4");
		Assert.Contains ("popUpMessageText: No Game Available. Please try again later!", Run ("moreVideoCoinsClicked"));
		Find<AdsInappManager> ("AdsInAppManager").videoAvailable = true;
		// Once a video is available the popup is not shown, and the ads code logs that a video
		// plays.
		Assert.DoesNotContain ("No Game Available", Run ("closePopUp", "moreVideoCoinsClicked"));
		Assert.Contains ("ads: a video plays", log.ToString ());
	}
}
