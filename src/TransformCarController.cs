using UnityEngine;

/// <summary>
/// The component each car carries; ChangeCar hands it to the GUI.
/// </summary>
public class TransformCarController : MonoBehaviour {
}
