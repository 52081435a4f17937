using UnityEngine;

public class Pedometer2 : MonoBehaviour {

	private static Vector3 IphoneAcc;
	private static Vector3 IphoneDeltaAcc;
	
	//low pass stuff
	static float LowPassKernelWidthInSeconds = 1.0f;  
	//determines the width of the low pass filter
	static float AccelerometerUpdateInterval= 1.0f/60.0f;
	/// <summary>
	/// 1/60 over 1 second gives a factor of about 0.0167 per FixedUpdate.
	/// </summary>
	static float LowPassFilterFactor= AccelerometerUpdateInterval/ LowPassKernelWidthInSeconds; 
	//tweakable
	static Vector3 lowPassValue= Vector3.zero;
	//we are going to use this value or class attribute for our low pass filter.
	
	Vector3 LowPassFilter(Vector3 newSample) {
		lowPassValue= Vector3.Lerp (
			lowPassValue, 
			newSample,
			LowPassFilterFactor
			);
		//at each update we are going to lerp or linearly interpolate 
		//the the result is created by sample acceleration and the 
		//stored lowPassValue this produces the form of low pass 
		//filtered approximiation of the steps. 
		return lowPassValue;
		//return the result.
	}
	
	void FixedUpdate() {//using fixed update to achieve constant time intervals
		
		IphoneAcc= iPhoneInput.acceleration; //acquiring the accelration
		IphoneDeltaAcc=IphoneAcc- LowPassFilter (IphoneAcc); 
		//create our high pass filtered approximation of the actual accelarion steps 
		//by subtracting this low pass
		//value from the initial sampled acceleration
		
		if (Mathf.Abs(IphoneDeltaAcc.x)>=0.3) { 
			// A jump of at least 0.3 moves the object one unit by its sign only, whatever the size
			// of the jump.
			transform.Translate (Vector3.right * getSignal(IphoneDeltaAcc.x));
		}//tweak with thoose hard coded values to get your desired result
		if (Mathf.Abs(IphoneDeltaAcc.y) >=0.3) {
			
		}
		if (Mathf.Abs(IphoneDeltaAcc.z) >=0.3) {
			transform.Translate (Vector3.forward * getSignal(IphoneDeltaAcc.z));
		}
		
		
	}
	
	/// <summary>
	/// Returns -1 for negative input and 1 for zero or positive input.
	/// </summary>
	public static float getSignal(float f){
		
		if(f < 0){
			return -1;
		}

		return 1;
	}
	
	
}
