// Does the host's part: builds the scene with the real classes, runs Awake, then a frame per typed line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

class Example {

	/// <summary>
	/// Every object Make creates, in creation order; Awake and each frame reach only objects in
	/// this list.
	/// </summary>
	static List<GameObject> scene;
	/// <summary>
	/// Kept after loading so that Print can report which object of each group is active and where
	/// the road pieces sit.
	/// </summary>
	static GameObject[] cars, envs, ctrls, road;
	static GameObject changePoint;
	static CarGUI gui;
	static DummyTarget target, target2;

	/// <summary>
	/// Creates the object at z on the road axis and registers it in scene.
	/// </summary>
	static GameObject Make (string name, float z = 0) {
		var o = new GameObject (name);
		o.transform.position = new Vector3 (0, 0, z);
		scene.Add (o);
		return o;
	}

	/// <summary>
	/// Creates each named object at z 0. A call such as Make ("road", 100) binds to the
	/// single-object overload instead, because 100 is not a string.
	/// </summary>
	static GameObject[] Make (params string[] names) {
		return names.Select (n => Make (n)).ToArray ();
	}

	/// <summary>
	/// Rebuilds the whole scene from nothing. PlayerPrefs is static and is not cleared, so choices
	/// saved before a reload shape the new scene.
	/// </summary>
	static void Load () {
		Application.loadedLevelName = "Main";
		scene = new List<GameObject> ();
		cars = Make ("car 1", "car 2", "car 3", "car 4", "car 5", "car 6", "car 7");
		foreach (var car in cars) car.AddComponent<TransformCarController> ();
		envs = Make ("env 1", "env 2");
		ctrls = Make ("tilt", "analog");
		gui = Make ("gui").AddComponent<CarGUI> ();
		target = Make ("camera target").AddComponent<DummyTarget> ();
		target2 = Make ("camera target 2").AddComponent<DummyTarget> ();
		road = new[] { Make ("road", 0), Make ("road", 100), Make ("road", 200) };
		changePoint = Make ("change point");
		var changeCar = Make ("ChangeCar").AddComponent<ChangeCar> ();
		changeCar.Cars = cars;
		changeCar.gui = gui;
		changeCar.DummyCameraTarget = target;
		changeCar.DummyCameraTarget2 = target2;
		Make ("ChangeEnv").AddComponent<ChangeEnv> ().Envs = envs;
		Make ("ChangeControl").AddComponent<ChangeControl> ().Ctrls = ctrls;
		var patcher = Make ("EnvPatcher").AddComponent<EnvPatcher> ();
		patcher.envs = road;
		patcher.changePoint = changePoint;
		// Awake runs only after every field is wired, so each script sees all its references
		// whatever its place in the list.
		foreach (var o in scene) o.SendMessage ("Awake");
	}

	static string Shown (GameObject[] objects) {
		// Returns the name of the first active object, or "none" when all are inactive.
		return objects.FirstOrDefault (o => o.activeSelf)?.name ?? "none";
	}

	static void Frame (string method) {
		// Inactive objects are skipped, so a hidden car or environment gets no Update or
		// LateUpdate.
		foreach (var o in scene.Where (o => o.activeSelf)) o.SendMessage (method);
	}

	static void Print () {
		// Maps the GUI's controller back to its car by name; First throws if that controller
		// belongs to no car.
		Console.WriteLine ("shown: " + Shown (cars) + "; gui: " + cars.First (c => c.GetComponent<TransformCarController> () == gui.car).name
			+ "; cameras: " + target.car.name + ", " + target2.car.name + "; env: " + Shown (envs) + "; control: " + Shown (ctrls)
			+ "; road z: " + string.Join (", ", road.Select (r => r.transform.position.z)) + "; change point z: " + changePoint.transform.position.z);
	}

	static void Main () {
		Load ();
		Print ();
		string line;
		// Each typed line is one frame, and end of input ends the run.
		while ((line = Console.ReadLine ()) != null) {
			var words = line.Split (' ');
			// For example, "drive 50" moves the change point from z 0 to 50 before the frame; any
			// other line is held as a button name.
			if (words.Length == 2 && words[0] == "drive" && float.TryParse (words[1], out var distance)) {
				changePoint.transform.position = new Vector3 (0, 0, changePoint.transform.position.z + distance);
			} else {
				CrossPlatformInput.SetButtonDown (line);
			}
			Frame ("Update");
			Frame ("LateUpdate");
			// The button is released only after both passes, so it stays down through one Update
			// and one LateUpdate.
			CrossPlatformInput.SetButtonUp (line);
			// A level asked for during the frame is loaded by rebuilding the scene, and the
			// request is cleared first so it loads once.
			if (Application.requestedLevel != null) {
				Application.requestedLevel = null;
				Load ();
			}
			Print ();
		}
	}
}
