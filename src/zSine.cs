/*
 * Swings the parent, or the object itself when it has no parent, along direction around its start
 * position by up to distance/2, with rotation frozen.
 */
using UnityEngine;

public class zSine : MonoBehaviour {
	
	private float startTime;
	private Transform self;
	
	public float period = 3;
	public float distance = 5;
	
	public Vector3 direction = Vector3.forward;
	
	private Vector3 startPos = Vector3.zero;
	
	public bool lookTDirection = true;
	
	void Start(){
		
		if(transform.parent != null){
			self = transform.parent;
		}else{
			self = transform;	
		}
		
		startTime = Time.time;
		startPos = self.position;
		
		if(self.rigidbody != null){
			self.rigidbody.freezeRotation = true;
		}
	}
	
	void Update () {
		// The sine argument is time divided by period, so with period 3 a full swing takes about
		// 18.8 s.
		self.position =  startPos + direction * Mathf.Sin((Time.time-startTime)/period) * distance/2;
	}
}
