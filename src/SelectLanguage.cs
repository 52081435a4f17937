/*
 * First-run language picker. In the first scene, Awake applies a saved choice and loads the next
 * scene, or otherwise shows the two flag buttons. Update applies the clicked language and, when
 * nextLevel is set, spawns it and removes this component.
 */
using UnityEngine;

public class SelectLanguage : MonoBehaviour 
{
    public GameObject usa;
    public GameObject brazil;
    public GameObject nextLevel;
	
	void Awake()
	{
		// Later scenes skip the saved-language check.
		if(Application.loadedLevel > 0)
		{
			return;
		}
		
		// 0 means nothing saved; 1 is English and any other value Portuguese, matching
		// setLanguage's plus-one storage.
		int lang = PlayerPrefs.GetInt("lang");
		
		if(lang > 0)
		{
			if(lang == 1)
				LanguageManager.setLanguage(LanguageManager.Idioma.en);
			else
				LanguageManager.setLanguage(LanguageManager.Idioma.pt);
			
			Application.LoadLevel(Application.loadedLevel+1);
		}
		else
		{
			brazil.active = true;
			usa.active = true;
		}
	}

    void Update()
    {
        if (zMouse.isClick(usa))
        {
			LanguageManager.setLanguage(LanguageManager.Idioma.en);
            if (nextLevel != null)
            {
                Instantiate(nextLevel, transform.position, transform.rotation);
                Destroy(this);
            }
        }
        else if (zMouse.isClick(brazil))
        {
			LanguageManager.setLanguage(LanguageManager.Idioma.pt);
            if (nextLevel != null)
            {
                Instantiate(nextLevel, transform.position, transform.rotation);
                Destroy(this);
            }
        }
    }
}
