/*
 * Animates the skybox by swapping its material's front texture through the front frames, from a
 * coroutine started in Start that loops while the object is active.
 */
using UnityEngine;
using System.Collections;

public class AnimeSkybox : MonoBehaviour {

	public float frameRate;
	public Material skybox;
	public Texture2D[] left;
	public Texture2D[] right;
	public Texture2D[] front;
	public Texture2D[] back;
	public Texture2D up;
	public Texture2D down;
	public Renderer frente;

	// Use this for initialization
	void Start () {
		StartCoroutine(anime());
	}

	IEnumerator anime(){
	
		int count = 0;

		while(gameObject.active) {

			skybox.SetTexture("_FrontTex", front[count]);
			count ++;
			if (count >= left.Length) {
				count = 0;
			}

			// Each wait is one frame period, so a frameRate of 10 waits 0.1 seconds.
			yield return new WaitForSeconds(1f/frameRate);
		}
	}

}
