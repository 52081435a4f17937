/*
 * Every frame, turns this object so its forward axis points at target.
 */
using UnityEngine;

public class LookAtObject : MonoBehaviour {
    public Transform target;
	void Update () {
        transform.LookAt(target);
	}
}
