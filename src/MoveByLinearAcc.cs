/*
 * Places the rigidbody on the x-z plane from linear acceleration, halved and negated, smoothing
 * toward each held peak.
 */
using UnityEngine;

public class MoveByLinearAcc : MonoBehaviour 
{
	Vector3 holder 	= Vector3.zero;
	Vector3 max 	= Vector3.zero;
	Vector3 velocity= Vector3.zero;
	
	void Start ()
	{
		Sensor.Activate(Sensor.Type.LinearAcceleration);
	}

	void FixedUpdate () 
	{
		Vector3 v = FilterMax(Sensor.linearAcceleration/ 20 *10);
		rigidbody.position = new Vector3(-v.x, rigidbody.position.y, -v.y);
	}
	
	Vector3 FilterMax (Vector3 input){

		if(input.magnitude > max.magnitude ){
			max = input;
		}
		
		holder = Vector3.SmoothDamp(holder, max, ref velocity, 0.1f);
				
		// Once holder is within 0.4 of the held peak, the peak clears, so the next reading becomes
		// the new target.
		if(Vector3.Distance(holder,max) < 0.4f ) max = Vector3.zero;
	
		return holder;
	}
}
