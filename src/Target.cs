/*
 * Drives a shootable target. Each Start adds one to the static totalTargets. fade hides the target
 * for startTime, shows spawnFX, and reveals it half a second later; if it is not hit within
 * duration, a standalone target worth points costs a life, and then it is removed. A SmartBullet
 * hit counts toward hits, spawns effects and a Points popup, stops fade and lets playAudio remove
 * the target. It then reloads the level, starts the WaveManager, activates alvos or strips the
 * parent's Target, in that order of priority.
 */
using UnityEngine;
using System.Collections;

public class Target : MonoBehaviour {
    public float startTime;
    public GameObject pontos;
    SineMove sineMove;
    /// <summary>
    /// Holds the rigidbody's original useGravity, which setVisible(true) restores so that hidden
    /// targets do not fall.
    /// </summary>
    bool gravity;
    public GameObject alvos;
    public Target body;
    public float startForce = 0;
    public GameObject bala;
    public float delay;
    public GameObject shotFx;
    public GameObject missFx;
    public GameObject spawnFX;
    public GameObject deathFX;
    public int score = 10;
    public float duration = 5;
    public Vector3 direction = Vector3.right;
    public bool isTryAgain = false;
    public GameObject player;
    /// <summary>
    /// hits and totalTargets are cleared by ResetHitsAndTargets; as statics they keep counting
    /// across level reloads until then.
    /// </summary>
    public static int hits;
    public WaveManager wm;
   public AudioSource music;
    Projector proj;
    public GameObject cozinha;
    static int totalTargets = 0;
    public static int getTotalTargets(){
		return totalTargets;

    }
    public static int getHists()
    {
        return hits;
    }
    public static void ResetHitsAndTargets( )
    {
        totalTargets = 0;
        hits = 0;
    }
    void Start () {
        totalTargets++;
        rigidbody.mass = 0.1f;
        gravity = rigidbody.useGravity;
        rigidbody.velocity = Vector3.zero;
        sineMove = GetComponent<SineMove>();
        proj = GetComponentInChildren<Projector>();
        if (proj)
        {
            Vector3 a = proj.transform.position;
            // Only the projector's y is changed; x and z still follow the target.
            a.y = 0.366991f;
            proj.transform.position = a;
        }
        // A child of another Target welds to it, is near massless, scores triple and shares its
        // timing.
        if (transform.parent)
        {
            Target targetbody = transform.parent.GetComponent<Target>();
            if (targetbody)
            {
                body = targetbody;
                FixedJoint j = gameObject.AddComponent<FixedJoint>();
                j.connectedBody = body.gameObject.rigidbody;
                j.breakForce = Mathf.Infinity;
                rigidbody.mass = 0.00001f;
            }
        }
        if (body)
        {
            // With a body score of 10, the part is worth 30.
            score = body.score * 3;
            startTime = body.startTime;
            duration = body.duration;
        }
       
        
        // fade hides the target before its first yield, so the startForce push happens while the
        // target is invisible and without gravity.
        StartCoroutine(fade());
        if (startForce > 0)
        {
            rigidbody.AddForce(direction * startForce);

        }
	}
    

    IEnumerator fade( )
    {
        setVisible(false);
        yield return new WaitForSeconds(startTime);
        if (spawnFX)
        {
            Instantiate(spawnFX, transform.position, Quaternion.identity);
        }
        yield return new WaitForSeconds(0.5f);
        setVisible(true);


        // A projector on a target whose SineMove direction is straight down is detached, so it
        // stops following the target.
        if (proj)
            if (sineMove)
                if (sineMove.direction == -Vector3.up)
                proj.transform.parent = null;
        // For example, with startTime 2 and duration 5, the target times out about 7.5 s after
        // Start.
        yield return new WaitForSeconds(duration);
            if (!body&&score>0)
            ScoreManager._addLife(-1);
        
        if (proj)
            Destroy(proj.gameObject);
        if (missFx)
        {
            Instantiate(missFx, transform.position, Quaternion.identity);
            yield return new WaitForSeconds(0.1f);
        }
            Destroy(gameObject);
        
    }

    void OnCollisionEnter(Collision c){
        if (c.gameObject.GetComponent<SmartBullet>()){
            // Kill is sent with the first contact point; a bullet without a Kill handler does not
            // raise an error.
            c.gameObject.SendMessage("Kill", c.contacts[0].point, SendMessageOptions.DontRequireReceiver);
            // A target with a sound is removed by playAudio once the sound is done.
            if (!audio)
                Destroy(gameObject,1);
            hits++;
            if (deathFX)
            {
               Instantiate(deathFX,transform.position,Quaternion.identity);
            }
            if (pontos)
            {
                GameObject p = Instantiate(pontos,transform.position,Quaternion.identity)as GameObject;
                p.GetComponent<Points>().Point = score; 
            }
            // Disabling the collider keeps later bullets from counting the same target again.
            collider.enabled = false;
            if (sineMove)
            {
                sineMove.enabled = false;
            }
            // A hit target no longer times out, so fade is stopped.
            StopAllCoroutines();
            StartCoroutine(playAudio());
            
            if (isTryAgain)
            {
                GameObject[] objs = FindObjectsOfType(typeof(GameObject)) as GameObject[];
                foreach (GameObject obj in objs)
                {
                    Destroy(obj);
                }
               Application.LoadLevel (Application.loadedLevel);
            }
			else if (wm)
            {
                // A target linked to a WaveManager starts the waves, plays music and activates
                // cozinha, then destroys its whole parent object, this target included.
                wm.startGame();
                music.Play();
                cozinha.SetActive( true);
                wm = null;
                Destroy(transform.parent.gameObject);
            }
            else
                if (alvos)
                {
 
                    // This target is destroyed at once, so the playAudio delay is skipped.
                    alvos.SetActive( true);

                    Destroy(gameObject);


                }
                else if (body)
                {
                    // Only the parent's Target component is destroyed, not its GameObject, so the
                    // parent's own timeout no longer runs.
                    Destroy(body);
                
                }
            
          
        }
    }
    /// <summary>
    /// After one second the target hides and the sound plays, then six more times 0.6 s apart for
    /// a jointed part; 0.6 s after the last, the target is destroyed.
    /// </summary>
    IEnumerator playAudio()
    {
        // Read now: a hit part destroys its body component in the same frame.
        bool jointed = body;
        if (audio)
        {
            yield return new WaitForSeconds(1);
            setVisible(false);
            audio.Play();

            if (jointed)
            {
                for (int i = 0; i < 6;i++ )
                {
                    yield return new WaitForSeconds(0.6f);
                    audio.Play();
                }
            }
            // The time before destruction is 1.6 s for a plain target and 1 + 6×0.6 + 0.6 = 5.2 s
            // for a jointed part.
            yield return new WaitForSeconds(0.6f);
            Destroy(gameObject);
        }
    }
    void setVisible(bool b)
    {
        // A hidden target also loses gravity so it does not fall while hidden; showing it restores
        // the gravity read in Start.
        renderer.enabled = b;
        if (b)
        {
            rigidbody.useGravity = gravity;
        }
        else
        {
            rigidbody.useGravity = false;
        }
    }
   
}
