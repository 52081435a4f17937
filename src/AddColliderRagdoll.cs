/*
 * Gives each child rigidbody that has no collider a 0.01-unit cube box collider on wake, so
 * ragdoll bones can collide.
 */
using UnityEngine;

public class AddColliderRagdoll : MonoBehaviour {
	float size=0.01f;
	
	void Awake () {
		Rigidbody[] rgs = GetComponentsInChildren<Rigidbody>();
		
		foreach(Rigidbody rg in rgs){
			if(rg.collider == null){
				rg.gameObject.AddComponent<BoxCollider>();
				BoxCollider bx = rg.gameObject.GetComponent<BoxCollider>();
				bx.size = new Vector3(size, size, size);
			}
		}
	}
}
