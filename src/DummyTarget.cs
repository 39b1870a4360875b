/*
 * Holds the car object that has been assigned to this camera target.
 */
using UnityEngine;

public class DummyTarget : MonoBehaviour {

	public GameObject car;
}
