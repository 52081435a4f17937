/*
 * On its first Update, it fills the hits and score text from the Target and ScoreManager statics,
 * detaches from its parent and plays its sound. Unless onlyShowResults is set, it destroys Waves
 * and, five seconds later, destroys every GameObject and reloads the current level.
 */
using UnityEngine;
using System.Collections;

public class EndGame : MonoBehaviour {
    public TextMesh hits;
    public TextMesh score;
    public GameObject Waves;
    /// <summary>
    /// flag limits the first-Update work to a single run.
    /// </summary>
    bool flag = false;
    public bool onlyShowResults = false;
    void Update()
    {
        if (!flag)
        {
				hits.text = "Hits    : "+ Target.getHists()+"/"+Target.getTotalTargets();
				score.text = "Score:   : "+ScoreManager.getScore();
				transform.parent = null;
            if (Waves && !onlyShowResults)
                Destroy(Waves);
            flag = true;
            audio.Play();
            if (!onlyShowResults)
                StartCoroutine(restart());
        }
    }

    IEnumerator restart()
    {
        yield return new WaitForSeconds(5);
        
        GameObject[] objs = FindObjectsOfType(typeof(GameObject)) as GameObject[];
        foreach (GameObject obj in objs)
        {
            Destroy(obj);
        }
        Application.LoadLevel(Application.loadedLevel);
    }
}
