/*
 * Shows results right away and hides newLevel. Halfway through timeToLoadLevel it swaps the two
 * and zeroes the Target hit counters and the ScoreManager score. At the full time it deactivates
 * its own GameObject; with the default of 10, the swap comes at 5 s and the hide at 10 s.
 */
using UnityEngine;
using System.Collections;

public class ResetHits : MonoBehaviour {
    public Transform results;
    public Transform newLevel;
    public float timeToLoadLevel = 10;
    void Start()
    {
        results.gameObject.SetActive( true);
        newLevel.gameObject.SetActive( false);


        StartCoroutine("changeScreen");
        StartCoroutine("fade");
    }
    IEnumerator changeScreen()
    {
        yield return new WaitForSeconds(timeToLoadLevel / 2);
        results.gameObject.SetActive( false);
        newLevel.gameObject.SetActive( true);
        Target.ResetHitsAndTargets();
        ScoreManager.ResetScore();

    }
    IEnumerator fade()
    {
        yield return new WaitForSeconds(timeToLoadLevel);
        
        gameObject.SetActive( false);
    }

}
