/*
 * Chooses which environment objects are active from Shared.Instance.env. On the "ChangeEnv" button
 * it cycles "01", "02" and "03", saves the next code under "SelectedEnv" and reloads the level.
 */
using UnityEngine;

public class ChangeEnv : MonoBehaviour {

	public string selectedEnv;
	public GameObject[] Envs;

	void Awake () {		     
		selectedEnv = Shared.Instance.env;
		    
		SetSelectedEnv();
	}

	// Update is called once per frame
	void Update () {
		if (CrossPlatformInput.GetButtonDown("ChangeEnv")) {
			switch (selectedEnv) {
			    case "01": 
			    	selectedEnv = "02";
			    	break; 
			    case "02": 
			    	selectedEnv = "03";
			    	break;
			    case "03":
			    	selectedEnv = "01";
			    	break;
			}
		
			PlayerPrefs.SetString("SelectedEnv", selectedEnv);			    

			Application.LoadLevelAsync(Application.loadedLevelName);
		}
	}

	void SetSelectedEnv() {
		switch (selectedEnv) {
			case "01": 
				Envs[0].SetActive(true);
				Envs[1].SetActive(false);
				break; 
			case "02": 
				Envs[0].SetActive(false);
				Envs[1].SetActive(true);
				break; 
			// Code "03" turns both Envs off, so that environment shows neither object.
			case "03": 
				Envs[0].SetActive(false);
				Envs[1].SetActive(false);
				break; 
		}
	}

}
