using UnityEngine;

public class AutoDestroy : MonoBehaviour {

	// Use this for initialization
	public float time = 2f;
	void Start () {
	
		// Removes the object time seconds after Start, 2 by default.
		Destroy (gameObject, time);
	}

}
