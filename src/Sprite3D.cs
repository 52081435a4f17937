/*
 * Shows flipbook textures on this renderer and its shadow, choosing the sequence by which clip the
 * anima Animation is playing. The play loop runs checkChanges on every tick and also advances a
 * frame when the sprite is on and not paused. A clip listed in noAnimations hides the sprite and,
 * through MeshManager.Set with the opposite flag, hands display back to the mesh. Sequences 0 and
 * 1 loop, while higher ones play once and then pause.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Sprite 
{
	public AnimationClip clip;
	public Texture2D[] sequence;
}

public class Sprite3D : MonoBehaviour {
	int inviisbleLayout = 16;
	
	public Renderer model;
	public Animation anima;
	
	public float frameRate = 15;
	
	int currentAnimation = 0;
	
	public Renderer shadow;
	
	public Sprite[] sprites;
	
	/// <summary>
	/// One priority for each sprite index from 0 to 5; a clip replaces the current one only if its
	/// value is higher, unless playback is paused.
	/// </summary>
	float[] prioridade = new float[]{1,2,4,4,3,3};
	
	private int count = 0;
	
	private bool on = false;
	
	float lastOff = 0;
	
	int originalLayout;
	
	public AnimationClip[] noAnimations;
	
	void Start () {
		m = model.gameObject.GetComponent<MeshManager>();
		
		originalLayout = model.gameObject.layer;
		
		Set(true);
		StartCoroutine(play());
	}
	
	bool pause = true;
	
	MeshManager m;
	
	void checkChanges()
	{
		foreach(AnimationClip clip in this.noAnimations)
		{
			if(anima.IsPlaying(clip.name))
			{
				currentAnimation = -1;
				Set(false);
				pause = true;
				lastOff = Time.time;
				return;
			}
		}
		
		// Scans from the highest index down, so the highest-index clip that is playing is the one
		// acted on, and the scan returns after the first match.
		for(int i=sprites.Length-1; i>=0 ;i--)
			if(isPlaying(i))
			{
				if(i!=currentAnimation)
					if(pause || this.prioridade[i] > this.prioridade[currentAnimation])
					{
						Set(true);
						setAnimation(i);
						
						anima[sprites[i].clip.name].wrapMode = WrapMode.Loop;
					}
				return;
			}
	}
	
	bool isPlaying(int i)
	{
		return anima.IsPlaying(sprites[i].clip.name);
	}
	
	void setAnimation(int i)
	{
		currentAnimation = i;
		count = 0;
	}
	
	IEnumerator play()
	{
		while(gameObject!=null)
		{
			if(on && !pause)
			{
				setTexture();
				next();
			}
			
			checkChanges();
			
			yield return new WaitForSeconds(1f/frameRate);
		}
	}
	
	bool setTexture()
	{
		// A null frame leaves the previous texture in place, but next still advances count.
		if(getSequence()[count]== null) return false;
		
		renderer.material.mainTexture = getSequence()[count];
		shadow.material.mainTexture = getSequence()[count];
		return true;
	}
	
	void next()
	{
		count++;
		if(count>=getSequence().Length)
		{
			count = 0;
			
			// Indices above 1 are one-shot: on wrap they pause and clear the selection, so
			// checkChanges can pick whatever clip is playing.
			if(currentAnimation>1)
			{
				pause = true;
				currentAnimation = -1;
			}
		}
	}
	
	Texture2D[] getSequence()
	{
		return sprites[currentAnimation].sequence;
	}
	
	/// <summary>
	/// pause is cleared on every call, even when on already equals flag and nothing else changes.
	/// </summary>
	public void Set(bool flag)
	{
		this.pause = false;
		
		if(on==flag) return;
		
		this.gameObject.renderer.enabled = flag;
		shadow.enabled = flag;
		
		m.Set(!flag);
		
		on = flag;
	}
	
	public void headShot()
	{
		Set(false);
		Destroy(shadow.gameObject);
		Destroy(this.gameObject);
	}
}
