/*
 * Each physics step, snaps this object's position and rotation to those of target.
 */
using UnityEngine;

public class Copyposition : MonoBehaviour {

    public Transform target;

	void FixedUpdate () {
        transform.position = target.position;
        transform.rotation = target.rotation;
	}
}
