/*
 * Picks the rotation sensor that the rest of the game reads through the static type, getType and
 * getFallback. Start first looks at the saved "control" preference: a positive value sets the type
 * at once and loads the next scene, while zero (the PlayerPrefs default when the key is absent)
 * starts check3 to probe the hardware. The probe activates sensors one frame apart and then reads
 * their availability. It records the results in the static acc, haveVector, haveOrientation and
 * have2sensors fields, and either shows msg or moves on. These statics persist across scene loads,
 * so later scenes see the choice.
 */
using UnityEngine;
using System.Collections;

public class SensorVerification : MonoBehaviour {
	/// <summary>
	/// Compared in checkUpdates with the integer text that is downloaded; only a larger remote
	/// number shows the updating object.
	/// </summary>
	public static int version = 7;
	
	public GameObject msg;
	public GameObject nextscene;
	
	public GameObject updating;
	private bool flag = false;
	
	private int count = 0;
	public static Sensor.Type type = Sensor.Type.Orientation;
	
	private bool testOK = false;
	
	/// <summary>
	/// Stays true until check3 runs; from then on it is true only when both getTypeB's sensor and
	/// the orientation-plus-accelerometer pair are available.
	/// </summary>
	public static bool have2sensors = true;
	
	public GameObject warning;
	
	public static bool acc =false, haveVector = false, haveOrientation = false;
	
	void Start () {
		useGUILayout = false;
		Time.timeScale = 1f;
		int control = PlayerPrefs.GetInt("control");
		if(control>0)
		{
			acc = Sensor.Get(Sensor.Type.Accelerometer).available;
			// A value of 1 selects Orientation, and any other positive value selects getTypeB's
			// sensor.
			if(control == 1)
			{
				type = Sensor.Type.Orientation;
			}
			else
			{
				type = getTypeB();
			}
			msg.active = false;
			// Loads the scene after the current one in build order.
			Application.LoadLevel(Application.loadedLevel+1);
		}
		else StartCoroutine(check3());
	}
	
	/// <summary>
	/// Returns MagneticField when Config.isTestMag is set, and RotationVector otherwise.
	/// </summary>
	public static Sensor.Type getTypeB()
	{
		if(Config.isTestMag())
		{
			return Sensor.Type.MagneticField;
		}
		
		return Sensor.Type.RotationVector;
	}
	
	/// <summary>
	/// For example, type Orientation gives OrientationAndAcceleration; any other type follows
	/// getTypeB, so MagneticField maps to MagneticField and RotationVector maps to
	/// RotationQuaternion.
	/// </summary>
	public static RotationFallbackType getFallback()
	{
		if(getType() == Sensor.Type.Orientation)
		{
			return RotationFallbackType.OrientationAndAcceleration;
		}
		
		return getFallbackB();
	}
	
	public static RotationFallbackType getFallbackB()
	{
		if(getTypeB() == Sensor.Type.MagneticField)
		{
			return RotationFallbackType.MagneticField;
		}
		
		return RotationFallbackType.RotationQuaternion;
	}
	
	IEnumerator check2()
	{
		SensorHelper.ActivateRotation();
		// Waits one frame after activation before EnableSensors tries the fallbacks.
		yield return null;
		
		if(!EnableSensors())
		{
			msg.active = true;
		}
		else
		{
			msg.active = false;
			Application.LoadLevel(Application.loadedLevel+1);
		}
	}
	
	IEnumerator check3()
	{
		Sensor.Activate(Sensor.Type.Accelerometer);
		yield return null;
		Sensor.Activate(Sensor.Type.Orientation);
		yield return null;
		
		// Each sensor is activated with a frame yielded after it, plus a short wait at the end,
		// before any availability is read.
		Sensor.Activate(getTypeB());
		yield return null;
		
		yield return new WaitForSeconds(0.001f);
		
		Sensor.Information info = Sensor.Get(getTypeB());
		// This local shadows the static acc, so the static is written through the class name on
		// the next lines.
		Sensor.Information acc = Sensor.Get(Sensor.Type.Accelerometer);
		Sensor.Information orient = Sensor.Get(Sensor.Type.Orientation);
		
		SensorVerification.acc = acc.available;
		haveVector = info.available;
		// Orientation counts only if the accelerometer is also present.
		haveOrientation = orient.available && acc.available;
		
		have2sensors = haveVector && haveOrientation;
		
		if(!haveVector && !haveOrientation)
		{
			msg.active = true;
		}
		else
		{
			// When both are present, Orientation is preferred over getTypeB's sensor.
			if(haveOrientation)
			{
				type = Sensor.Type.Orientation;
			}
			else if(haveVector)
			{
				type = getTypeB();
			}
			
			msg.active = false;
			Application.LoadLevel(Application.loadedLevel+1);
		}
		
	}
	
	public static Sensor.Type getType()
	{
		return type;
	}
	
	/// <summary>
	/// Tries RotationVector, then Orientation with Accelerometer, then MagneticField, and stops at
	/// the first one that is available. When a later option wins, the sensors activated for the
	/// earlier options are deactivated.
	/// </summary>
	IEnumerator check()
	{
		Sensor.Activate(Sensor.Type.RotationVector);
		
		yield return null;
		
		Sensor.Information info = Sensor.Get(Sensor.Type.RotationVector);
		
		bool ok = false;
		
		// Sensor.Get results are null-checked here, unlike in check3.
		if(info!=null && info.available) 
		{
			type = Sensor.Type.RotationVector;
			ok = true;
		}
		
		if(!ok)
		{
			Sensor.Activate(Sensor.Type.Accelerometer);
			yield return null;
			Sensor.Activate(Sensor.Type.Orientation);
			
			yield return null;
			
			Sensor.Information acc = Sensor.Get(Sensor.Type.Accelerometer);
			Sensor.Information orient = Sensor.Get(Sensor.Type.Orientation);
			
			if(orient!=null && acc!=null)
			{
				SensorVerification.acc = acc.available;
				
				if(orient.available && acc.available)
				{
					type = Sensor.Type.Orientation;
					ok = true;
					
					Sensor.Deactivate(Sensor.Type.RotationVector);
					yield return null;
				}
			}
		}
		
		if(!ok)
		{
			Sensor.Activate(Sensor.Type.MagneticField);
			
			yield return null;
			
			Sensor.Information magnetic = Sensor.Get(Sensor.Type.MagneticField);
			
			if(magnetic!=null && magnetic.available) 
			{
				type = Sensor.Type.MagneticField;
				ok = true;
				
				Sensor.Deactivate(Sensor.Type.Accelerometer);
				yield return null;
				Sensor.Deactivate(Sensor.Type.Orientation);
				yield return null;
			}
		}
		
		if(!ok)
		{
			msg.active = true;
		}
		else
		{
			msg.active = false;
			
			Application.LoadLevel(Application.loadedLevel+1);
		}
	}
	
	/// <summary>
	/// Tries the fallbacks in the order quaternion, orientation-and-acceleration, magnetic field;
	/// it returns true at the first success and false if all three fail.
	/// </summary>
	public static bool EnableSensors()
	{
		bool ok = false;
		
		ok = SensorHelper.TryForceRotationFallback(RotationFallbackType.RotationQuaternion);
		
		if(!ok) ok = SensorHelper.TryForceRotationFallback(RotationFallbackType.OrientationAndAcceleration);
		if(!ok) ok = SensorHelper.TryForceRotationFallback(RotationFallbackType.MagneticField);

		return ok;
	}
	
	IEnumerator checkUpdates()
	{
		// The warning stays visible for at least five seconds in total, counting the download
		// time.
		warning.SetActiveRecursively(true);
		
		float time = Time.time;
		
		WWW www = new WWW("http://updates.example/zombieup/");
		
		yield return www;
		
		// For example, a download taking 1.5 s gives d = 3.5 s of extra wait, while one taking 6 s
		// gives a negative d and no wait.
		float d = 5 - (Time.time - time);
		
		if(d>0) yield return new WaitForSeconds(d);
		
		// The && short-circuits, so the remote text is parsed only when the download reported no
		// error; otherwise the next scene object is created and this one is removed.
		if(www.error==null && version < int.Parse( www.text))
		{
			warning.SetActiveRecursively(false);
			updating.SetActiveRecursively(true);
		}
		else
		{
			Instantiate(nextscene);
			Destroy(this.gameObject);
		}
	}
}
