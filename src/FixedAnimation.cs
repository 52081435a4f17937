/*
 * Pins local position and scale to their wake-time values, using LateUpdate so this runs after
 * animations are applied each frame.
 */
using UnityEngine;

public class FixedAnimation : MonoBehaviour {
	
	private Vector3 startPos;
	private Vector3 startSize;
	
	void Awake () {
		startPos = transform.localPosition;
		startSize = transform.localScale;
	}
	
	void LateUpdate () {
		transform.localPosition = startPos;
		transform.localScale = startSize;
	}
}
