using UnityEngine;

public class DisconectParent : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Only when parented: detaches so it outlives the parent, then removes itself after 8
		// seconds.
		if (transform.parent) {

			transform.parent = null;
			Destroy(gameObject, 8f);
		}
	}

}
