/*
 * Runs one shared frame counter that steps fps times a second and wraps at total. The counter and
 * the sprite collection it selects are read through static methods.
 */
using UnityEngine;
using System.Collections;

public class UpdateSpriteSheets : MonoBehaviour {

	public tk2dSpriteCollectionData[] sc;
	public float total=15f;
	public float fps=15f;
	
	static int count=0;
	
	static UpdateSpriteSheets self;
	
	void Awake(){
		// Static access goes through the instance that woke last.
		self=this;
	}

	// Use this for initialization
	void Start () {
		StartCoroutine(anime());
	}

	IEnumerator anime(){
		while(true){
			yield return new WaitForSeconds(1/fps);
			count ++;
			if(count >= total){
				count = 0;	
			}
		}
	}
	
	public static int getCount(){
		return count;	
	}
	
	public static tk2dSpriteCollectionData getSc(){
		// sc needs more entries than the highest count; with total 15, indices 0 to 14 are read.
		return self.sc[count];	
	}
	
	IEnumerator load(){
		while(true){
			yield return new WaitForSeconds(6);
			print("carregando");
			yield return Application.LoadLevelAdditiveAsync("Zombie2Famele");
			print("sensor ativo");
		}
	}

	
}
