/*
 * Detects a shake gesture and sends Reload to weaponManager. With an accelerometer, FixedUpdate
 * runs pedometer, which compares a fast and a slow low-pass of the acceleration magnitude. Without
 * one, Awake starts check, which samples this object's pitch every 0.2 s and looks for a swing
 * followed by its reverse.
 */
using UnityEngine;
using System.Collections;

public class ReloadSensor : MonoBehaviour 
{
    public GameObject weaponManager;
    int count;
    int last;
    float signal;
    float timeToReset = Mathf.Infinity;
    float duration = 0.1f;
    /// <summary>
    /// Minimum pitch change, in degrees per 0.2 s sample, for check to register a swing.
    /// </summary>
    float min = 21;
	
	// high pass filter
	float loLim = 0.0050f; // lower threshold level
	float hiLim = 0.1000f; // upper threshold level
	bool stateH;           // high pass filter state
	
	// low pass filter
	float fHigh = 10f;  // cutoff frequency

	// beat detection
	float curAcc;          // current pegel    
	float avgAcc;          // low pass value
	float fLow = 0.1f;      // cutoff frequency
	
	int shakes;
	
    void Awake()
    {
        if(!SensorVerification.acc)
        {
            StartCoroutine(check());
        }
    }
	
	void Start()
	{
		if(SensorVerification.acc)
		{
			// Seeds the slow average with the current reading, about 1 g at rest, so it does not
			// have to climb from zero.
			avgAcc = Input.acceleration.magnitude;
		}
	}
	
	void FixedUpdate()
	{
		if(SensorVerification.acc)
		{
			pedometer();
		}
	}
    
	void pedometer()
	{
		// lowpass0 filter
		curAcc = Mathf.Lerp(curAcc, Input.acceleration.magnitude, Time.deltaTime * fHigh);
		
		// lowpass1 filter
		avgAcc = Mathf.Lerp(avgAcc, Input.acceleration.magnitude, Time.deltaTime * fLow);
		
		// high pass filter
		float diff = curAcc - avgAcc;
		
		// diff is the fast filter minus the slow one, the recent rise above the average. With
		// hysteresis, a shake counts once when diff exceeds 0.1, and no further shake counts until
		// diff falls below 0.005.
		if (!stateH) 
		{
			if (diff > hiLim) 
			{
                stateH = true;
				shakes++;
                StartCoroutine(unshake());
                // Two shakes within 2 s trigger a reload, since each shake is removed 2 s after it
                // is counted; a reload clears the count.
                if(shakes >= 2)
                {
				    weaponManager.SendMessage("Reload",SendMessageOptions.DontRequireReceiver);
				    shakes = 0;
                }

			}
		} 
		else if (diff < loLim) 
		{
			stateH = false; 
		}
	}

    IEnumerator unshake()
    {
        yield return new WaitForSeconds(2);
        shakes--;
        // Clamped because a reload sets shakes to 0 while earlier unshake coroutines are still
        // pending.
        if(shakes < 0)
        {
            shakes = 0;
        }
    }

    IEnumerator check()
    {
        // A rise of more than 21 after a fall, or a fall after a rise, counts; the first swing
        // only sets signal. For example, samples 0, 25, 0 give +25, which sets signal to 1, then
        // -25, which counts and reloads.
        float lx = getX();
        while(true)
        {
            yield return new WaitForSeconds(0.2f);
            float x = getX();
            float d = x - lx;
            lx = x;
            if (d > min)
            {
                if (signal == -1)
                {
                    count += 1;
                    StartCoroutine(reset());
                }
                signal = 1;
            }
            else if (d < -min)
            {
                if (signal == 1)
                {
                    count += 1;
                    StartCoroutine(reset());
                }
                signal = -1;
            }
            
            // Fires on the first counted reversal and clears the state.
            if (count >= 1)
            {
                count = 0;
                signal = 0;
                weaponManager.SendMessage("Reload", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    IEnumerator reset()
    {
        // Clears count and signal 1.5 s after a counted reversal, also discarding any swing
        // direction recorded since.
        yield return new WaitForSeconds(1.5f);
        count = 0;
        signal = 0;
    }

    IEnumerator checkReload()
    {
        float dt = 0.01f;
        float lastX = getX();
        float minSpeed = 50;
        float countD = 0;
        float countD2 = 0;
        float minTime = -1;

        while (true)
        {
            yield return new WaitForSeconds(dt);
            
            float t = Time.time;
            float x = getX();
            float speed = (x - lastX) / dt;
            lastX = x;
            
	        if(Mathf.Abs(speed) > minSpeed)
	        {
		        if(last <= 1 && speed > 0)
		        {
			        if(countD > minTime)
			        {
				        count++;
				        timeToReset = t + duration;
				        last = 2;
				        countD = 0;
			        }
			        else
			        {
				        countD += dt;
			        }
		        }
		        if(last == 0 || last == 2)
		        {
			        if(speed < 0)
			        {
				        if(countD2 > minTime)
				        {
					        count++;
					        timeToReset = t + duration;
					        last = 1;
					        countD2 = 0;
				        }
				        else
				        {
					        countD2 += dt;
				        }
			        }
		        }
		        
		        if(count >= 2)
		        {
                    weaponManager.SendMessage("Reload", SendMessageOptions.DontRequireReceiver);
			        count = 0;
			        last = 0;
			        countD = 0;
			        countD2 = 0;
		        }
	        }
	        if(t >= timeToReset)
	        {
		        count = 0;
		        last = 0;
		        countD = 0;
		        countD2 = 0;
	        }
        }
    }

    /// <summary>
    /// Maps the Euler x angle from 0..360 into -180..180 so differences across 0 stay small; for
    /// example, 350 becomes -10.
    /// </summary>
    float getX()
    {
        float t = transform.rotation.eulerAngles.x;
        if (t > 180)
        {
            return t - 360;
        }
        else
        {
            return t;
        }
    }
}
