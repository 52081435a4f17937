using UnityEngine;
using System.Collections;

public class VibrationManager : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		enabled = !Application.isEditor;
	}
	
	public void PlayerDamage (int damage) {
		// Zero or negative damage never vibrates.
		if( damage <= 0 )
			return;
		
		iPhoneUtils.Vibrate();
	}
	
	public void die () {
		StartCoroutine(vibration( 400 ));
	}
	
	IEnumerator vibration(float time){
		// One pulse per 50 ms, so die() with 400 gives 8 pulses.
		float t = time/50;
		for(int i=0;i<t;i++){
			iPhoneUtils.Vibrate();
			yield return new WaitForSeconds(0.05f);
		}
	}
}
