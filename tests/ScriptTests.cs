/*
 * Drives each script on a bare host object. The tests set PlayerPrefs, send Awake, Update or
 * LateUpdate through SendMessage, and then check which objects are active, where the GUI and
 * camera targets point, what was saved and which level was requested. Press stands in for one
 * frame with a held button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that tests sharing PlayerPrefs run one at a time; each PlayerPrefs key is used by one test.
public class ScriptTests {

	static GameObject[] Objects (int count) {
		return Enumerable.Range (0, count).Select (i => new GameObject ("object " + i)).ToArray ();
	}

	// Asserts that only objects[shown] is active; -1 for none.
	static void Shown (GameObject[] objects, int shown) {
		// Compares element by element; a shown value of -1 matches no index, so every object is
		// expected inactive.
		Assert.Equal (Enumerable.Range (0, objects.Length).Select (i => i == shown), objects.Select (o => o.activeSelf));
	}

	// Holds the button down for one Update and returns the level asked for.
	static string Press (GameObject host, string button) {
		Application.loadedLevelName = "Main";
		// Cleared so that a request left by an earlier call cannot pass for this one; null comes
		// back when nothing is requested.
		Application.requestedLevel = null;
		CrossPlatformInput.SetButtonDown (button);
		host.SendMessage ("Update");
		CrossPlatformInput.SetButtonUp (button);
		return Application.requestedLevel;
	}

	[Fact]
	public void ChangeCarShowsTheSavedCarEverywhereAndSavesTheNext () {
		var host = new GameObject ("host");
		var script = host.AddComponent<ChangeCar> ();
		script.Cars = Objects (7);
		foreach (var car in script.Cars) car.AddComponent<TransformCarController> ();
		script.gui = new GameObject ("gui").AddComponent<CarGUI> ();
		script.DummyCameraTarget = new GameObject ("target").AddComponent<DummyTarget> ();
		script.DummyCameraTarget2 = new GameObject ("target 2").AddComponent<DummyTarget> ();
		// The saved values "01" to "07" are expected to select car indices 0 to 6.
		for (int i = 0; i < 7; i++) {
			PlayerPrefs.SetString ("SelectedCar", "0" + (i + 1));
			host.SendMessage ("Awake");
			Shown (script.Cars, i);
			Assert.Same (script.Cars[i].GetComponent<TransformCarController> (), script.gui.car);
			Assert.Same (script.Cars[i], script.DummyCameraTarget.car);
			Assert.Same (script.Cars[i], script.DummyCameraTarget2.car);
		}
		// "08" is past the seventh car, and the last car, index 6, is still expected.
		PlayerPrefs.SetString ("SelectedCar", "08");
		host.SendMessage ("Awake");
		Shown (script.Cars, 6);

		// Starting from "04", a press is expected to request "Main" and leave "01" saved.
		PlayerPrefs.SetString ("SelectedCar", "04");
		host.SendMessage ("Awake");
		Assert.Equal ("Main", Press (host, "ChangeCar"));
		Assert.Equal ("01", PlayerPrefs.GetString ("SelectedCar", null));
	}

	[Fact]
	public void ChangeEnvCyclesThroughTheSavedEnvironments () {
		var host = new GameObject ("host");
		var script = host.AddComponent<ChangeEnv> ();
		script.Envs = Objects (2);
		host.SendMessage ("Awake");
		Shown (script.Envs, 0);
		// Three presses in a row are expected to show the second environment, then none, then the
		// first again.
		foreach (var shown in new[] { 1, -1, 0 }) {
			Assert.Equal ("Main", Press (host, "ChangeEnv"));
			host.SendMessage ("Awake");
			Shown (script.Envs, shown);
		}
	}

	[Fact]
	public void ChangeControlSwitchesFromTiltToAnalog () {
		var host = new GameObject ("host");
		var script = host.AddComponent<ChangeControl> ();
		script.Ctrls = Objects (2);
		host.SendMessage ("Awake");
		Shown (script.Ctrls, 0);
		Assert.Equal ("Main", Press (host, "ChangeCtrls"));
		Assert.Equal ("isAnalog", PlayerPrefs.GetString ("Controller", null));
		host.SendMessage ("Awake");
		Shown (script.Ctrls, 1);

		// An unrecognised Controller value is expected to keep index 1 shown.
		PlayerPrefs.SetString ("Controller", "other");
		host.SendMessage ("Awake");
		Shown (script.Ctrls, 1);
	}

	[Fact]
	public void EnvPatcherMovesOnlyPiecesBehindTheChangePoint () {
		var host = new GameObject ("host");
		var script = host.AddComponent<EnvPatcher> ();
		script.envs = Objects (2);
		// Piece 1 sits at z 1 and piece 0 at z 0, with the change point at 101. After LateUpdate,
		// piece 0 is expected at 300 and piece 1 is expected to stay at 1.
		script.envs[1].transform.position = new Vector3 (0, 0, 1);
		script.changePoint = new GameObject ("change point");
		script.changePoint.transform.position = new Vector3 (0, 0, 101);
		host.SendMessage ("LateUpdate");
		Assert.Equal (300, script.envs[0].transform.position.z);
		Assert.Equal (1, script.envs[1].transform.position.z);
	}
}
