/*
 * On Awake, assigns images[i] as the main texture of materials[i]; if the two arrays differ in
 * length, it logs an error and changes nothing.
 */
using UnityEngine;

public class ChangeTextures : MonoBehaviour {

	public Texture2D[] images;
	public Material[] materials;

	void Awake(){

		if (images.Length != materials.Length) {

			Debug.LogError("images siz !+ materials size");
		} else {

			change();
		}
	}

	// Use this for initialization
	void change () {
	
		for (int i = 0; i < images.Length; i ++) {

			materials[i].mainTexture = images[i];
		}
	}
}
