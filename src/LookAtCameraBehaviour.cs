using UnityEngine;

public class LookAtCameraBehaviour : MonoBehaviour {
	void Update () {
		// Uses its own height, so it only turns about the vertical axis.
		transform.LookAt( new Vector3(Camera.current.transform.position.x, transform.position.y, Camera.current.transform.position.z) );
	}
}
