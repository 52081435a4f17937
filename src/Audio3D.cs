using UnityEngine;

public class Audio3D : MonoBehaviour {
	
	Transform target;
	// Use this for initialization
	void Awake () {
		target = transform.parent;
		// Detached so it follows only the old parent's position. It destroys itself once that
		// parent is gone.
		transform.parent = null;
	}
	
	// Update is called once per frame
	void Update () {
		if(target != null){
			transform.position = target.position;
		}else{
			Destroy(gameObject);	
		}
	}
}
