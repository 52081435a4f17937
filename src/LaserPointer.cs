/*
 * Draws a laser from start along the gun's forward axis. Each frame a raycast moves this object to
 * the first hit, turns it toward the gun and ends the line there. With no hit, the line runs 300
 * units out.
 */
using UnityEngine;

public class LaserPointer : MonoBehaviour 
{
    public Transform gun;
    public Transform start;
    LineRenderer line;

    void Start()
    {
        line = GetComponent<LineRenderer>();
    }

    void Update()
    {
        line.SetPosition(0, start.position - gun.forward * 0.01f);
        
        RaycastHit hit;
        if(Physics.Raycast(gun.position, gun.forward, out hit, Mathf.Infinity))
        {
            transform.position = hit.point;
            transform.LookAt(gun);
            line.SetPosition(1, transform.position);
        }
        else
        {
            line.SetPosition(1, gun.position + gun.forward * 300);
        }
    }
}
