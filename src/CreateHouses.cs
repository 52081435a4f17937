/*
 * At start, places count copies of the house prefab at random spots in a worldSize-wide square
 * centred on the origin, each with a random yaw.
 */
using UnityEngine;

public class CreateHouses : MonoBehaviour {
	public Transform housePrefab;
	public float worldSize = 20.0f;
	public int count = 20;
	void Start () {
		for (int i = 0; i < count; i++) {
			Vector3 pos = new Vector3 ((Random.value - 0.5f) * worldSize, 0, (Random.value - 0.5f) * worldSize);
			Transform trs = (Transform)Instantiate (housePrefab, pos, Quaternion.Euler(0, Random.value * 360.0f, 0));
			// Width and depth fall between 1 and 3, and height between 0.2 and 2.2.
			trs.localScale = new Vector3 (Random.value * 2.0f + 1.0f, Random.value * 2.0f + 0.2f, Random.value * 2.0f + 1.0f);
		}
	}
	void Update () {
	}
}
