/*
 * Holds one wave's root object and its time, which WaveManager uses to start that wave early.
 */
using UnityEngine;

public class Wave : MonoBehaviour {
    public Transform wave;
  
    public float time;
	public bool reloadTime;
}
