using UnityEngine;
using System.Collections;
using System;

public class LookSensor : MonoBehaviour {

	bool ativo = false;

	void Start(){

		StartCoroutine(ativar());
	}

	/// <summary>
	/// Activates the sensors a frame apart, then chooses the rotation fallback by the sensor type
	/// found. Update waits for ativo.
	/// </summary>
	IEnumerator ativar(){

		SensorHelper.ActivateRotation();
		yield return null;
		Sensor.Activate(Sensor.Type.MagneticField);

		useGUILayout = false;
		yield return null;

		if(SensorVerification.getType() == Sensor.Type.RotationVector){

			SensorHelper.TryForceRotationFallback(RotationFallbackType.RotationQuaternion);
		}else if(SensorVerification.getType() == Sensor.Type.Orientation){

			SensorHelper.TryForceRotationFallback(RotationFallbackType.OrientationAndAcceleration);
		}else {

			SensorHelper.TryForceRotationFallback(RotationFallbackType.MagneticField);
		}

		ativo = true;
	}

	// Update is called once per frame
	void Update () {

		if (ativo){
			// The difference, each angle taken the short way, is normalized, so each frame turns by
			// a unit step toward the sensor rotation, however far off it is.
			Vector3 d = SensorHelper.rotation.eulerAngles-transform.rotation.eulerAngles;
			transform.Rotate (new Vector3(Mathf.DeltaAngle(0, d.x), Mathf.DeltaAngle(0, d.y), Mathf.DeltaAngle(0, d.z)).normalized);
		}
	}

}
