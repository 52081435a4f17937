/*
 * Crossfades named clips on the attached Animation. While a clip plays, a request for a different
 * clip takes over only if that clip's listed priority is higher.
 */
using UnityEngine;

public class AnimationManager : MonoBehaviour {
	
	[System.Serializable]
	public class AnimationData{
		public AnimationClip clip;
		public float priority = 1;
	}
	
	public AnimationData[] animations;
	
	private string lastAnimation;

	public void tryPlay (string name) {
		if(animations!= null && animations.Length > 0){
			if(!animation.isPlaying){
				play(name);
			}else if(lastAnimation != name && getPriority(name) > getPriority(lastAnimation)){
				play(name);
			}
		}
	}
	
	void play(string name){
		animation.CrossFade(name);
		
		lastAnimation = name;
	}
	
	float getPriority(string name){
		foreach(AnimationData anim in animations){
			if(anim.clip.name == name){
				return anim.priority;
			}
		}
		
		// Names missing from the list rank 0, so they cannot interrupt a clip with positive
		// priority.
		return 0;
	}
}
