/*
 * Runs the Wave components on its own object in order. Two seconds after startGame it activates
 * the current wave, then checks every half second. When the current wave's root has no children
 * left, it moves on; after the last wave it starts game over and removes itself. A next wave with
 * a positive time also starts once that many seconds have passed since the last spawn, even if the
 * current wave is unfinished.
 */
using UnityEngine;
using System.Collections;

public class WaveManager : MonoBehaviour {
    public Wave[] Waves;
    public int waveID = 0;
    public float lastSpawn = 0;
	void Start () {
        Waves = GetComponents<Wave>( );
        startGame();
	}

    public void startGame()
    {

        StartCoroutine(manager());
    }
	IEnumerator manager()
    {
        yield return new WaitForSeconds(2);
        Waves[waveID].wave.gameObject.SetActive( true);
        while (true)
        {
            yield return new WaitForSeconds(0.5f);
            if (Waves[waveID].wave.transform.childCount == 0)
            {
               
                waveID++;
                if (waveID < Waves.Length)
                {
                   
                    Waves[waveID].wave.gameObject.SetActive( true);
                    lastSpawn = Time.time;
                }
                else
                {
                    ScoreManager._startGameOver();
                    Destroy(this);
                    break;
                }
            }

            // lastSpawn stays 0 until a later wave spawns, so the first early start counts from
            // game time zero. For example, with a next-wave time of 20 and lastSpawn 30, that wave
            // starts at the first check after 50 s.
            if (waveID+1<Waves.Length&&!Waves[waveID+1].wave.gameObject.active&&Time.time > lastSpawn + Waves[waveID+1].time )
            {
                
                if (Waves[waveID + 1].time > 0)
                {
                    waveID++;
                    Waves[waveID].wave.gameObject.SetActive( true);
                    lastSpawn = Time.time;
                }

            }
        }
    }


	void Update () {
        
	}
}
