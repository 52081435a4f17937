/*
 * Each frame, tilts the camera to look straight down and sets its yaw from the x of the sensor
 * orientation, smoothed by an angle filter.
 */
using UnityEngine;

public class MagneticFieldCamera : MonoBehaviour {
	
	FloatFilter magneticFilter = new AngleFilter(10);

	void Start () {
		Sensor.Activate(Sensor.Type.MagneticField);
		Sensor.Activate(Sensor.Type.Accelerometer);
	}
	
	void Update () {
		transform.rotation = Quaternion.Euler(90, magneticFilter.Update(Sensor.GetOrientation().x), 0);
	}
}
