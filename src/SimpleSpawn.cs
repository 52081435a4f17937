/*
 * Creates one copy of prefab at the prefab's own stored position and rotation when the scene
 * starts.
 */
using UnityEngine;

public class SimpleSpawn : MonoBehaviour {
	public GameObject prefab;
	
	void Start () {
		Instantiate(prefab,prefab.transform.position, prefab.transform.rotation);
	}

}
