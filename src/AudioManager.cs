/*
 * Keeps audio playing only on the emitter nearest the shared playerPos. Each instance compares its
 * own distance with the static mainDist of the current main instance. When it is more than 1.5
 * units closer, it silences the old main and takes over. Start first silences every instance.
 */
using UnityEngine;
using System.Collections;

public class AudioManager : MonoBehaviour {

	public static AudioManager main;  
	private AudioSource[] audios;

	public static Vector3 playerPos = new Vector3(56.19153f,4.2785f,14.38296f);
	public static float mainDist = Mathf.Infinity;
	public static float lastUpdate;
	private bool started = false;
	private static IEnumerator checkAudio(){
		while(true){
			yield return new WaitForSeconds(1f);
			isUpdate = true;
			yield return null;
			yield return null;
			isUpdate = false;
		}
	}
	private static bool isUpdate = false;

	

	void Awake(){

		// Destroys only this component and leaves the object and its sources in place.
		if (Config.noAudioManager ()) {

			Destroy(this);
		}
	}
	
	// Use this for initialization
	void Start () {

		audios = GetComponentsInChildren<AudioSource> ();
		setAudio (false);
	}

	// Update is called once per frame
	void Update () {

		float dist = (playerPos - transform.position).magnitude;

		if(main == null){

			setMain(dist);
		} else if(main.gameObject != gameObject) {

			// The 1.5-unit margin keeps two similar emitters from swapping each frame: with
			// mainDist 10, a distance of 8.4 takes over but 8.6 does not.
			if(dist < mainDist - 1.5f ){

				main.setAudio (false);
				setMain(dist);
			} else {

				setAudio (false);
			}
		}
	}

	void setMain(float dist){
	
		setAudio (true);
		mainDist = dist;
		main = this;
	}

	public void setAudio(bool b){
		
		// Starts at index 1, so the first AudioSource that GetComponentsInChildren returns is
		// never toggled here.
		for (int i = 1; i < audios.Length; i ++) {
			if(audios[i]){

				audios[i].enabled = b;
			}
		}
	}

}
