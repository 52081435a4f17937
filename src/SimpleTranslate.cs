/*
 * In Awake, keeps this object active only when LanguageManager.lang equals the idioma chosen here.
 */
using UnityEngine;

public class SimpleTranslate : MonoBehaviour {
	public LanguageManager.Idioma idioma;
	
	void Awake () 
	{
		gameObject.SetActiveRecursively(LanguageManager.lang == idioma);
	}
}
