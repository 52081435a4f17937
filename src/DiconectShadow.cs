/*
 * At Start, unparents the first child CharacterShadow so it is no longer tied to this object, then
 * destroys it ten seconds later.
 */
using UnityEngine;

public class DiconectShadow : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		CharacterShadow sh = GetComponentInChildren<CharacterShadow>();

		if (sh) {

			if(sh.gameObject.transform.parent){
				sh.gameObject.transform.parent = null;
			}
			Destroy(sh.gameObject, 10);
		}
	}

}
