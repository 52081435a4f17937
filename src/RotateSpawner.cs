/*
 * On Awake, rotates this spawner and its listed parts about the player by a random multiple of 90
 * degrees, unless the player has a NoBack component.
 */
using UnityEngine;

public class RotateSpawner : MonoBehaviour 
{
    public Transform center;
    /// <summary>
    /// Static cache of the Player-tagged transform, looked up only while it is unset.
    /// </summary>
    public static Transform _center;
    public Transform[] parts;

    void Awake()
    {
        if(!_center)
        {
            _center = GameObject.FindGameObjectWithTag("Player").transform;
        }
        
        if(_center.GetComponent<NoBack>() != null)
        {
            return;
        }
        // Gives 0, 90, 180 or 270 degrees; a value of exactly 1 gives 360, the same as 0.
        int u = (int)(Mathf.Floor(Random.value * 4));
        transform.RotateAround(_center.position, Vector3.up, u * 90);

        foreach(Transform t in parts)
        {
            t.RotateAround(_center.position, Vector3.up, u * 90);
        }
    }
}
