/*
 * On touch, this only prints the current time followed by "reload".
 */
using UnityEngine;

public class ButtonReload : MonoBehaviour {

	public void OnTouch () {
		print(Time.time + "reload");
	}
	
}
