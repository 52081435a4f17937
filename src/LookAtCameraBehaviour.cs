/*
 * Turns the object to face the main camera horizontally, keeping it upright.
 */
using UnityEngine;

public class LookAtCameraBehaviour : MonoBehaviour {
	void Update () {
		transform.LookAt( new Vector3(Camera.main.transform.position.x, transform.position.y, Camera.main.transform.position.z) );
	}
}
