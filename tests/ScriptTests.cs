/*
 * Exercises scripts that no scene holds: each test builds the objects by hand and advances time
 * with Engine.Step, which runs one frame per call. The constructor resets the engine and the prefs
 * and clears Engine.buildScene before every test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine is static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The scripts that no scene holds, on objects that the test makes, run frame by frame.
/// </summary>
public class ScriptTests {

	public ScriptTests () {
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		Engine.buildScene = null;
	}

	/// <summary>
	/// The parent is optional; a null parent leaves the object at the root.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null) {
		GameObject o = new GameObject (name);
		o.transform.SetParent (parent?.transform);
		return o;
	}

	[Fact]
	public void TimedRunCountsCheckpointsOpensThePadAfterTheLastAndEndsWhenTimeIsUp () {
		// With 4 seconds allowed, one 1-second step shows 3 remaining. The same step activates the
		// inactive checkpoints and helicopter.
		PlayerPrefs.SetInt ("MissionTime", 4);
		PlayerPrefs.SetInt ("MissionSelected", 1);
		PlayerPrefs.SetInt ("SelectedHelicopter", 0);
		GameObject checkpoints = Make ("Checkpoints");
		checkpoints.SetActive (false);
		CheckpointController controller = checkpoints.AddComponent<CheckpointController> ();
		Make ("Checkpoint1", checkpoints);
		Make ("Checkpoint2", checkpoints);
		GameObject helicopter = Make ("Helicopter");
		helicopter.SetActive (false);
		GameObject pad = Make ("Pad");
		TimeScoreManager run = Make ("TimeScoreManager").AddComponent<TimeScoreManager> ();
		run.CheckpointsList = new[] { checkpoints };
		run.HelicopterList = new[] { helicopter };
		run.landingPad = pad;
		run.timeRemaining = Make ("timeRemaining").AddComponent<Text> ();
		run.checkpointCount = Make ("checkpointCount").AddComponent<Text> ();

		Engine.Step (1);
		Assert.True (checkpoints.activeSelf && helicopter.activeSelf);
		Assert.Equal ("3", run.timeRemaining.text);
		Assert.Equal ("0/2", run.checkpointCount.text);
		// Each trigger is counted on the next step. The second, last one renames the pad to
		// LandingPad and saves the 3 seconds spent so far.
		controller.OnTriggerEnter ();
		Engine.Step (1);
		Assert.Equal ("1/2", run.checkpointCount.text);
		Assert.Equal ("Pad", pad.name);
		controller.OnTriggerEnter ();
		Engine.Step (1);
		Assert.Equal ("2/2", run.checkpointCount.text);
		Assert.Equal ("LandingPad", pad.name);
		Assert.Equal (3f, PlayerPrefs.GetFloat ("TotalTimeSpent"));
		Assert.Equal (0, Application.loadedLevel);
		// The fourth second uses up the time, and scene 7 loads.
		Engine.Step (1);
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void AnythingEnteringTheEndingPointLoadsScene7AfterThreeSeconds () {
		Make ("EndingPoint").AddComponent<EndingPointLogic> ().OnTriggerEnter ();
		// After 2.5 seconds nothing has loaded; at 3 seconds scene 7 loads.
		Engine.Step (1.5f);
		Engine.Step (1);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Step (0.5f);
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void TiltTurnsTheMinigunWithinItsLimitsUntilAimManagerIsOff () {
		GameObject gun = Make ("minigun", Make ("Helicopter"));
		MiniGunManager aim = gun.AddComponent<MiniGunManager> ();
		// AimManager turns the minigun script on at its first step and off again after it is
		// disabled.
		aim.enabled = false;
		AimManager aimManager = Make ("AimManager", gun).AddComponent<AimManager> ();
		Engine.Step (1);
		Assert.True (aim.enabled);

		// Full right tilt turns the gun 25 degrees in one second and to 43, not 50, after two.
		// After AimManager is off, left tilt no longer moves it.
		Input.acceleration = new Vector3 (1, 0, 0);
		Engine.Step (1);
		Assert.Equal (25, gun.transform.localEulerAngles.y, 3);
		Assert.Equal (1, gun.transform.localEulerAngles.x, 3);
		Engine.Step (1);
		Assert.Equal (43, gun.transform.localEulerAngles.y, 3);

		aimManager.enabled = false;
		Engine.Step (1);
		Assert.False (aim.enabled);
		Input.acceleration = new Vector3 (-1, 0, 0);
		Engine.Step (1);
		Assert.Equal (43, gun.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void CameraAndWheelRotatorsTurnEveryFrame () {
		Transform camera = Make ("Camera").AddComponent<CameraRotator> ().transform;
		Transform wheel = Make ("Wheel").AddComponent<WheelRotator> ().transform;
		Engine.Step (0.1f);
		Engine.Step (0.1f);
		// Two 0.1-second steps give 0.14 degrees of camera yaw (0.7 per second) and 3 degrees of
		// wheel pitch (15 per second).
		Assert.Equal (0.14f, camera.localEulerAngles.y, 4);
		Assert.Equal (3f, wheel.localEulerAngles.x, 4);
	}
}
