using UnityEngine;

/// <summary>
/// The one shared object; env is the environment saved under SelectedEnv, 01 when nothing is saved.
/// </summary>
public class Shared {

	public static readonly Shared Instance = new Shared();

	public string env {
		get { return PlayerPrefs.GetString("SelectedEnv", "01"); }
	}
}
