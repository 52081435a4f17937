/*
 * Enemy projectile that, on Start, picks a random player from ScoreManager, turns toward it and
 * flies straight at it at speed. Once it passes the player's z position it plays its own sound and
 * is destroyed two seconds later. Hitting a PlayerBody costs one life and leaves blood for a
 * second; hitting an Escudo shows sparks and plays blockSound on the shield.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {

    public GameObject blood;
    public GameObject player;
    public float speed = 4;
    bool tocouSom = false;
    public GameObject sparks;
    public AudioClip blockSound;

    void Start () {
        GameObject[] players = ScoreManager._getPlayers ();
        player = players [Random.Range (0, players.Length)];
        transform.LookAt (player.transform);
        rigidbody.velocity = transform.forward * speed;
    }
	void FixedUpdate () {
        // tocouSom makes the pass-by sound and the timed destroy happen only once, not on every
        // physics step.
        if (!tocouSom)
        if (transform.position.z < player.transform.position.z) {
            audio.Play();
            tocouSom = true;
            Destroy(gameObject,2);
        }
	}
    void OnCollisionEnter(Collision c)
    {
        if (c.gameObject.tag == "PlayerBody")
        {
            ScoreManager._addLife(-1);
            GameObject b = Instantiate(blood, transform.position, Quaternion.identity) as GameObject;
            Destroy(b, 1);
            Destroy(gameObject);
        }
        else if (c.gameObject.tag == "Escudo")
        {
            GameObject s = Instantiate(sparks,transform.position,transform.rotation)as GameObject;
            Destroy(s, 0.5f);
            c.gameObject.audio.PlayOneShot(blockSound);
            Destroy(gameObject);
        }
    }
}
