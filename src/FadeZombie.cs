/*
 * Fades the first child skinned mesh in over 2.5 seconds. It switches to the transp shader, raises
 * alpha in 0.1-second steps, then restores the normal shader at full opacity.
 */
using UnityEngine;
using System.Collections;

public class FadeZombie : MonoBehaviour {

	public Shader transp;
	public Shader normal;

	SkinnedMeshRenderer skin;

	float time = 2.5f;

	// Use this for initialization
	void Start () {
	
		skin = GetComponentInChildren<SkinnedMeshRenderer>();

		StartCoroutine(fadeIn());
	}

	IEnumerator fadeIn(){
		Material m = skin.gameObject.renderer.material;
		m.shader = transp;

		Color c = m.color;

		c.a = 0;
		float dt = 0.1f;
		float total = 0;
		while(total < time){

			total += dt;
			// Alpha rises by 0.04 per step and reaches 1 after 25 steps.
			c.a = total/time;
			m.color = c;
			yield return new WaitForSeconds(dt);
		}

		m.shader = normal;
		c.a = 1;
		m.color = c;

	}
}
