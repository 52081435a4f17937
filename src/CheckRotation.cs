/*
 * Checks for seven seconds whether the object turns. Once the spread of rotation.y exceeds 0.2, it
 * saves sensorgiro as 1 and removes itself; if seven seconds pass without that, error is shown.
 */
using UnityEngine;

public class CheckRotation : MonoBehaviour {

	public GameObject error;

	public float min, max;

	public bool ok = false;

	public float startTime;
	float duration = 7;

	// Use this for initialization
	void Awake () {
	
		if(PlayerPrefs.GetInt("sensorgiro") == 1){
			Destroy(this);
		}

		startTime = Time.time;
		// This is the quaternion's y component, not an angle in degrees.
		float r = transform.rotation.y;

		min = r;
		max = r;
	}
	
	// Update is called once per frame
	void Update () {

		float r = transform.rotation.y;
		print (r);
	
		if(r < min){
			
			min = r;
		}
		if(r > max){

			max = r;
		}

		if(max - min > 0.2f){

			ok = true;
		}

		if((Time.time - startTime) > duration){

			error.SetActiveRecursively(! ok);
		}

		if(ok){
			PlayerPrefs.SetInt("sensorgiro", 1);
			Destroy(this);
		}
	}
}
