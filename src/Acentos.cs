using UnityEngine;

public class Acentos : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Active only when LanguageManager.lang is Idioma.pt.
		gameObject.active = (LanguageManager.lang == LanguageManager.Idioma.pt);
	}
}
