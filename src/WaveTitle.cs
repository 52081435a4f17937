/*
 * Each spawn raises a static wave count and shows it as "LEVEL n" at screen centre. It loads the
 * next scene once the count reaches totalWaves, then removes itself after four seconds.
 */
using UnityEngine;

public class WaveTitle : MonoBehaviour {
	
	public GUIText gui;
	
	public static int totalWaves = 14;
	
	// Use this for initialization
	void Start () {
		
		transform.position = new Vector3(0.5f,0.5f,0);
		
		count ++;
		
		if(count >= totalWaves){
			Application.LoadLevelAsync(Application.loadedLevel + 1);
		}
		
		guiText.text = "LEVEL " + count;
		if(gui != null){
			gui.text = "LEVEL " + count;
			
			gui.transform.localPosition	= -0.0001f * Vector3.forward;
		}
		
		Destroy (gameObject, 4);
	}
	
	public static int count = 0;
}
