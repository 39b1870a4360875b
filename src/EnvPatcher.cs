/*
 * Moves each environment piece 300 units ahead in z once its z plus 100 falls behind changePoint.
 * For example, a piece at z 0 with changePoint at 101 jumps to z 300, with x and y reset to 0.
 */
using UnityEngine;

public class EnvPatcher : MonoBehaviour {

	public GameObject[] envs;
	public GameObject changePoint;
	
	void Start () {
	
	}

	void Update () {
	
	}

	void LateUpdate () {
		for (int i = 0; i < envs.Length; i++) {				
			if (envs[i].transform.position.z + 100 < changePoint.transform.position.z) {
				Debug.Log (envs[i].transform.position.z + 100 + " " + changePoint.transform.position.z);
				
				envs[i].transform.position = new Vector3 (0, 0, envs[i].transform.position.z + 100 + 200);
			}			
		}
	}
}
