/*
 * Holds the controller of the car this GUI is set to show.
 */
using UnityEngine;

public class CarGUI : MonoBehaviour {

	public TransformCarController car;
}
