/*
 * Each frame, eases the object toward target and aims it at lookAt, using target's up so the view
 * rolls with the target.
 */
using UnityEngine;

public class DampenCameraMovement : MonoBehaviour {
	public Transform target;
	public Transform lookAt;
	public float movementSpeed = 3.0f;
	public float rotationSpeed = 3.0f;

	void Update () {
		transform.position = Vector3.Lerp (transform.position, target.position, Time.deltaTime * movementSpeed);
		transform.LookAt (lookAt.position, target.up);
	}
}
