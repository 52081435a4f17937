/*
 * setVolume changes how loud this object's audio plays, and at exactly full volume it restarts
 * playback with the crawl clip if one is set. adjust moves r to root's offset from cam and puts
 * this object at r's resulting world position. It repeats this every 0.01 s while root exists,
 * then destroys r and this object.
 */
using UnityEngine;
using System.Collections;

public class SoundCorrection : MonoBehaviour {
	private Transform root;
	
	public GameObject prefab;
	public AudioClip crawl;
	
	private GameObject r;
	
	public Transform cam;
	
	public void setVolume(float v)
	{
		if(v == 1 && crawl != null) 
		{
			audio.Stop();
			audio.clip = crawl;
			audio.Play();
		}
		audio.volume = v;
	}
	
	IEnumerator adjust()
	{
		while(root!=null)
		{			
			Vector3 pos = root.position - cam.position;
			r.transform.localPosition = pos;
			transform.position = r.transform.position;
			yield return new WaitForSeconds(0.01f);
		}
		
		Destroy(r);
		Destroy(gameObject);
	}
}
