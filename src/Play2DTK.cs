using UnityEngine;

public class Play2DTK : MonoBehaviour {

	tk2dAnimatedSprite anim;
	// Use this for initialization
	void Start () {
anim = GetComponent<tk2dAnimatedSprite>();
		// Needs a tk2dAnimatedSprite on this object with a clip named "walk".
		anim.Play("walk");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
