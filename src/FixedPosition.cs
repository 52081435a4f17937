using UnityEngine;

/// <summary>
/// Pins the object to its Awake pose every frame, undoing any movement.
/// </summary>
public class FixedPosition : MonoBehaviour {

	// Use this for initialization
	private Vector3 pos;
	private Quaternion rotation;

	void Awake () {
	
		pos = transform.position;
		rotation = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = pos;
		transform.rotation = rotation;
	}
}
