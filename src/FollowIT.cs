/*
 * Moves to target's position on every physics step and destroys this object once target is gone.
 */
using UnityEngine;

public class FollowIT : MonoBehaviour {

	public Transform target;

	void FixedUpdate () {
	
		if(target){

			transform.position = target.position;
		} else {

			Destroy(gameObject);
		}
	}
}
