/*
 * One shared instance whose env reads the saved SelectedEnv, or "01" when none is saved.
 */
using UnityEngine;

public class Shared {

	public static readonly Shared Instance = new Shared();

	public string env {
		get { return PlayerPrefs.GetString("SelectedEnv", "01"); }
	}
}
