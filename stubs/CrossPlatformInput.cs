// A plain stand-in for the input class of Unity's sample assets: a button is down while the host holds it for one frame.
using System.Collections.Generic;

public static class CrossPlatformInput {
	static HashSet<string> down = new HashSet<string> ();

	public static bool GetButtonDown (string name) {
		return down.Contains (name);
	}

	public static void SetButtonDown (string name) {
		down.Add (name);
	}

	public static void SetButtonUp (string name) {
		down.Remove (name);
	}
}
