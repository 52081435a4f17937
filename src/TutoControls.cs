/*
 * Tutorial screen. A click either sets the static skip and creates nextScene, or shows loading and
 * loads the game scene asynchronously. Once skip is set, a later Awake loads the game scene
 * straight away.
 */
using UnityEngine;
using System.Collections;

public class TutoControls : MonoBehaviour {
	
	public GameObject nextScene;
	
	bool ativo = true;
	
	static bool skip = false;
	
	void Awake()
	{
		if(skip)
		{
			Time.timeScale = 0;
			Application.LoadLevel(getGameScene());
		}		
	}
	
	void Start()
	{
		Time.timeScale = 1;
	}
	
	public static int getGameScene()
	{
		// Returns scene index 10 when ParamsGetter.maxTextureSize is below 1024, and 7 otherwise.
		if(ParamsGetter.maxTextureSize < 1024) return 10;
		return 7;
	}
	
	IEnumerator load()
	{
		yield return Application.LoadLevelAsync(getGameScene());
	}
	
	void Update () 
	{
		if(ativo && Input.GetMouseButtonDown(0))
		{
			if(fade)
			{
				skip = true;
				Instantiate(nextScene, this.transform.position, this.transform.rotation);
				// Only this component is destroyed, which stops any further clicks from being
				// handled.
				Destroy(this);
			}
			else
			{
				if(loading)
				{
					loading.SetActiveRecursively(true);
					v360.active = false;
				}
				
				// Cleared so that further clicks cannot start a second load.
				ativo= false;
				StartCoroutine(load());
			}
		}
	}
	
	public bool fade;
	
	public GameObject loading;

	public GameObject v360;
}
