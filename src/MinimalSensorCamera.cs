/*
 * Turns on the sensor helper's rotation and copies that rotation onto the object every frame.
 */
using UnityEngine;

public class MinimalSensorCamera : MonoBehaviour {
	
	void Start () {
		SensorHelper.ActivateRotation();
		useGUILayout = false;
	}

	void Update () {
		transform.rotation = SensorHelper.rotation;
	}
}
