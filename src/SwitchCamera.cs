/*
 * Draws a GUI button that toggles the ground camera and then sets the air camera to the opposite
 * state.
 */
using UnityEngine;

public class SwitchCamera : MonoBehaviour {
	public Camera groundCamera;
	public Camera airCamera;

	private Rect r = new Rect(10, 250, 100, 50);

	void OnGUI () {
		if (GUI.Button(r, "Switch Camera")){
			SwitchCam();
		}
	}

	void SwitchCam(){
		groundCamera.gameObject.active = !groundCamera.gameObject.active;
		airCamera.gameObject.active = !groundCamera.gameObject.active;
	}
}
