using UnityEngine;

public class SineMove : MonoBehaviour {

	public Vector3 direction = Vector3.right;
	public float speed = 1;
	public float range = 1;

	private float startTime;
	private Vector3 startPos;

	void Start () {
		startTime = Time.time;
		startPos = transform.position;
	}

	void Update () {
		// Swings range/2 either side of the start; a negative speed swings the other way first.
		transform.position = startPos + direction * Mathf.Sin((Time.time - startTime) * speed) * range / 2;
	}
}
