/*
 * lostHead hides head by scaling its transform, and so its children, to zero.
 */
using UnityEngine;

public class LostHead : MonoBehaviour {

	public Transform head;

	public void lostHead () {
		head.localScale = Vector3.zero;
	}
}
