/*
 * Sets WaveTitle.count back to zero whenever this object wakes.
 */
using UnityEngine;

public class ResetWave : MonoBehaviour 
{
    void Awake()
    {
        WaveTitle.count = 0;
    }
}
