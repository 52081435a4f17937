/*
 * Shows the usa texture when the language is English and the brazil texture for any other
 * language.
 */
using UnityEngine;

public class TranslateReload : MonoBehaviour {
	
	void Start () {
		if(LanguageManager.lang == LanguageManager.Idioma.en)
		{
			guitexture.texture = usa;
		}
		else
		{
			guitexture.texture = brazil;
		}
	}
	
	public GUITexture guitexture;
	
	public Texture2D usa;
	public Texture2D brazil;
}
