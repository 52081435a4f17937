/*
 * On start, plays one clip chosen at random from sounds at full volume.
 */
using UnityEngine;

public class RandomSound : MonoBehaviour {
    public AudioClip[] sounds;
	void Start () {
        audio.PlayOneShot(sounds[Random.Range(0,sounds.Length)],1);
	}
}
