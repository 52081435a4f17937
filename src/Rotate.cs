/*
 * Spins the object v degrees per second on each axis, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]

public class Rotate : MonoBehaviour {
    public Vector3 v;
	void Update () {
		transform.Rotate(v * Time.deltaTime);
	}
}
