/*
 * Each frame, turns the object in its local space by direction times speed degrees per second.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
    public Vector3 direction = Vector3.forward;
    public float speed = 5;
	void Update () {
        transform.Rotate(direction * speed * Time.deltaTime);
	}
}
