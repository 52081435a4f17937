/*
 * Death camera. Start records the time, switches off the weapon, main and shadow cameras, gives
 * the sky camera this camera's field of view, and starts the fall coroutine. For 2 seconds Update
 * eases this object's view upward, and on every frame it copies this object's rotation onto the
 * sky camera. The fall drops the object 2.5 units and then keeps pinning it in place.
 */
using UnityEngine;
using System.Collections;

public class LookSky : MonoBehaviour 
{
    GameObject skyCam;
    /// <summary>
    /// Time of Start; Update tilts only during the 2 s after it.
    /// </summary>
    float horamortis;
    float damping = 6.0f;

    void Start()
    {
        horamortis = Time.time;

        
        //disable weapon camera
        GameObject weaponCam = GameObject.FindGameObjectWithTag("WeaponCamera");
        if (weaponCam)
        {
            weaponCam.camera.enabled = false;
            weaponCam.SetActiveRecursively(false);
        }
        GameObject mainCam = GameObject.FindGameObjectWithTag("MainCamera");
        if (mainCam)
        {
            mainCam.camera.enabled = false;
        }
        GameObject shadowCam = GameObject.FindGameObjectWithTag("ShadowCamera");
        if (shadowCam)
        {
            shadowCam.camera.enabled = false;
        }
        skyCam = GameObject.FindGameObjectWithTag("SkyCamera");
        if (skyCam)
        {
            skyCam.camera.fieldOfView = camera.fieldOfView;
            // Lowers the sky camera by 0.2 units along its own down axis.
            skyCam.transform.Translate(Vector3.down / 5f);
            // This object starts from the sky camera's orientation so the eased tilt begins where
            // that view was.
            transform.rotation = skyCam.transform.rotation;
        }

        StartCoroutine(falling());
    }

    void Update()
    {
        if (Time.time - horamortis < 2f)
        {
            // The target looks up and forward; a Slerp factor of deltaTime*6 moves a fraction of
            // the way toward it each frame.
            Quaternion rotation = Quaternion.LookRotation((Vector3.up + transform.forward * 1.6f));
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
        }

        if (skyCam != null)
        {
            skyCam.transform.rotation = transform.rotation;
        }
    }

    IEnumerator falling()
    {
        float time = 0.2f;
        float dist = 2.5f;
        // A speed of 12.5 units per second, from 2.5 over 0.2. Each step moves 0.0125 units, and
        // about 200 steps add up to 2.5 units. Each wait resumes no sooner than the next frame, so
        // the fall spans roughly 200 frames.
        float speed = dist / time;
        float dt = 0.001f;
        Vector3 fwd = -transform.forward;
        fwd.y = 0f;
        fwd.Normalize();
        Vector3 v = Vector3.down - (fwd * 0.5f);
        for (float i = 0f; i < time; i += dt)
        {
            transform.Translate(Vector3.down * speed * dt, Space.World);
            yield return new WaitForSeconds(dt);
        }

        Vector3 pos = transform.position;
        Quaternion rot = transform.rotation;
        // Every 0.3 s the object is reset to where the fall ended, undoing any other movement.
        while (true)
        {
            yield return new WaitForSeconds(0.3f);
            transform.position = pos;
            transform.rotation = rot;
        }
    }
}
