/*
 * Switches between two control schemes, tilt in Ctrls[0] and analog in Ctrls[1]. It saves the
 * choice under "Controller" in PlayerPrefs and reloads the level, so Awake enables the saved
 * scheme.
 */
using UnityEngine;

public class ChangeControl : MonoBehaviour {

	public string selectedCtrl;
	public GameObject[] Ctrls;


	void Awake () {
		selectedCtrl = PlayerPrefs.GetString ("Controller", "isTilt");

		SetSelectedControl();
	}
	

	void Start () {
	
	}


	void Update () {
		if (CrossPlatformInput.GetButtonDown ("ChangeCtrls")) {
			// A saved value other than these two names is neither toggled here nor applied in
			// SetSelectedControl.
			switch (selectedCtrl) {
				case "isTilt": 
					selectedCtrl = "isAnalog";
					break; 
				case "isAnalog":
					selectedCtrl = "isTilt";
					break;
				}
			
			PlayerPrefs.SetString ("Controller", selectedCtrl);
			
			Application.LoadLevelAsync (Application.loadedLevelName);
		}
	
	}

	
	void SetSelectedControl() {
		switch (selectedCtrl) {
			case "isAnalog": 
				Ctrls[0].SetActive(false);
				Ctrls[1].SetActive(true);
				break; 
			case "isTilt":
				Ctrls[0].SetActive(true);
				Ctrls[1].SetActive(false);
				break;
		}
	}
}
