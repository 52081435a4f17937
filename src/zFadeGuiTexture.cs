/*
 * Fades a GUITexture's alpha up toward maxAlpha, holds it, and then fades it down toward minAlpha,
 * optionally deactivating or destroying the object afterwards. fade() starts fadeIn, waits
 * fadeInTime plus duration, and then starts fadeOut, so the two stages run as separate coroutines.
 * Fade() lets other code start the same sequence when startFade is off.
 */
using UnityEngine;
using System.Collections;

public class zFadeGuiTexture : MonoBehaviour {
private GUITexture gui;

public float minAlpha;
public float fadeInTime = 2.0f; //fadein time
public float fadeOutTime = 2.0f; // fadeout time
public float duration = 1.0f;
public float maxAlpha = 1.0f; //max alpha

public bool destroyAfterFadeOut = true;
public bool deactivateAfterFadeOut = true;

public bool startFade=true;

void Start() {
gui = GetComponent<GUITexture>();
if(startFade)
	StartCoroutine(fade());
}

IEnumerator fade() { //fade procedure
StartCoroutine(fadeIn(fadeInTime));
yield return new WaitForSeconds(fadeInTime+duration);
StartCoroutine(fadeOut(fadeOutTime));
}

public void Fade() { //public function to initiate fade
StartCoroutine(fade());
}

IEnumerator fadeIn(float duration) { //fade in
if(gameObject.active && gui!=null){
	float delta = 0.1f;
	Color c = gui.color;
	// Alpha rises in 0.1 s steps; because t stays below duration, p never reaches 1 and alpha ends
	// just short of maxAlpha.
	for (float t = 0.0f; t < duration; t += delta) {
		float p = t / duration;
		c.a = p * maxAlpha;
		gui.color = c;
		yield return new WaitForSeconds(delta);
	}
}
}

IEnumerator fadeOut(float duration) { //fade out procedure
	float delta = 0.1f;
	Color c = gui.color;
	for (float t = 0.0f; t < duration; t += delta) {
		float p = t / duration;
		// Alpha falls linearly from maxAlpha toward minAlpha; because p stays below 1, the loop
		// ends just above minAlpha.
		c.a = (1-p) * (maxAlpha-minAlpha) + minAlpha;
		gui.color = c;
		yield return new WaitForSeconds(delta);
	}
	if (deactivateAfterFadeOut)
		gameObject.active = false;
	if (destroyAfterFadeOut)
		Destroy (gameObject);
}
}
