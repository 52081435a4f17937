using UnityEngine;

public class FirstAid : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 5 degrees per second around y. ApplyDamage is empty, so hits change nothing.
		transform.Rotate (0, 5 * Time.deltaTime, 0);
	}
	public void ApplyDamage(float dmg){
	
	}

}
