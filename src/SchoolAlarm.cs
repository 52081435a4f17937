/*
 * Plays this object's audio delay seconds after Start, setting Time.timeScale to 1 first so the
 * scaled wait is not frozen.
 */
using UnityEngine;
using System.Collections;

public class SchoolAlarm : MonoBehaviour 
{
    public float delay = 6;

	// Use this for initialization
	void Start () 
    {
        StartCoroutine(play());
	}

    IEnumerator play()
    {
        Time.timeScale = 1;
        yield return new WaitForSeconds(delay);
        audio.Play();
    }
}
