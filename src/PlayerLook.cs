/*
 * Drives the player's view from the device rotation sensor. Awake disables the component in the
 * editor, keeps the screen awake and notes whether a NoBack component is present. ativar activates
 * the sensors across two frames and only then sets ativo, so Update does nothing before that or
 * while paused. Without NoBack, the sensor rotation is applied directly, as world or local
 * rotation depending on joystick. With NoBack, the first reading levels cube1 to a horizontal
 * heading, and later readings go to cube2, whose rotation relative to its parent is used.
 */
using UnityEngine;
using System.Collections;


public class PlayerLook : MonoBehaviour 
{
    public static bool noback = false;
    bool ativo;
    public Transform cube1;
    public Transform cube2;
    public bool joystick;
    public GameObject mundo;
    public Quaternion quat;
    Vector3 lastForward;
    int count;
    float startTime;
    Quaternion lowPassValue = Quaternion.identity;
    bool firstTime = true;

    void Awake()
    {
        // Static, so it reflects the most recently woken PlayerLook.
        noback = (GetComponent<NoBack>() != null);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Time.timeScale = 1f;
        // In the editor the component is disabled, so sensor-driven rotation applies only on
        // devices.
        enabled = !Application.isEditor;
        startTime = Time.time;
    }

    void Start()
    {
        StartCoroutine(ativar());
    }

    IEnumerator ativar()
    {
        SensorHelper.ActivateRotation();

        // Each yield waits one frame between activation steps.
        yield return null;

        Sensor.Activate(SensorVerification.getType());
        useGUILayout = false;
        
        yield return null;

        SensorHelper.TryForceRotationFallback(SensorVerification.getFallback());

        ativo = true;
    }        

	Quaternion subtract(Quaternion a, Quaternion b)
    {
        a.x -= b.x;
        a.y -= b.y;
        a.z -= b.z;
        a.w -= b.w;
        return a;
    }

    Quaternion sum(Quaternion a, Quaternion b)
    {
        a.x += b.x;
        a.y += b.y;
        a.z += b.z;
        a.w += b.w;
        return a;
    }

	void Update () 
    {	
        if (ativo && !Pause.inPause())
        {
            if (!noback)
            {
                if (!joystick)
                {
                    this.transform.rotation = SensorHelper.rotation;
                }
                else
                {
                    this.transform.localRotation = SensorHelper.rotation;
                }
            }
            else
            {
                if (firstTime)
                {
                    firstTime = false;
                    cube1.rotation = SensorHelper.rotation;
                    Vector3 f = cube1.forward;
                    // Zeroing y and looking along the result keeps only the heading, dropping
                    // pitch and roll.
                    f.y = 0;
                    cube1.LookAt(cube1.position + f * 100000f);
                }
                else
                {
                    
                    cube2.rotation = SensorHelper.rotation;
                    if (!joystick)
                    {
                        transform.rotation = cube2.localRotation;
                    }
                    else
                    {
                        transform.localRotation = cube2.localRotation;
                    }
                }
            }
        }
	}
}
