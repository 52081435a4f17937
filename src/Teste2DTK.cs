/*
 * Drives a tk2d sprite that turns toward the player, fades in and shares its display with a
 * skinned mesh. On each FixedUpdate, updateAnimation decides which of the sprite, the attack
 * sprite and the mesh show, based on the clips the mesh's Animation plays and on the hit state.
 * Update swaps the sprite collection whenever UpdateSpriteSheets.getCount changes. The static
 * ativo, when false, deactivates the object and makes its methods return early.
 */
using UnityEngine;
using System.Collections;

public class Teste2DTK : MonoBehaviour {
	public int id;
	
	public Transform target;
	
	tk2dSprite sprite;
	
	GameObject obj;
	
	tk2dAnimatedSprite anim;
	
	Animation meshanim;
	
	SkinnedMeshRenderer skinmesh;
	
	public float fps = 15;
	
	public AnimationClip[] clips;
	
	public AnimationClip attackclip;
	
	public bool lookPlayer = true;
	
	public AnimationClip walk;
	
	public bool isHit = false;
	
	private Vector3 pos;
	public tk2dSprite shadow;
	
	float time = 2.5f;
	
	static bool ativo = true;
	
	void Start () {
		if(!ativo)
		{
			gameObject.SetActiveRecursively(false);
			return;
		}
		
		if(lookPlayer)
		{
			obj = GameObject.FindGameObjectWithTag("Player");
			
			pos = obj.transform.position;
			// Setting pos to the parent's height makes LookAt turn the parent only about the
			// vertical axis, and this sprite then copies the target's rotation.
			pos.y = target.parent.position.y;
			
			target.parent.LookAt(pos);
			pos.y = transform.position.y;
			transform.rotation = target.transform.rotation;
		}
		
		sprite = GetComponent<tk2dSprite>();
		
		anim = GetComponentInChildren<tk2dAnimatedSprite>();
		
		meshanim = target.parent.GetComponentInChildren<Animation>();
		skinmesh = target.parent.GetComponentInChildren<SkinnedMeshRenderer>();
		
		StartCoroutine(fadeIn());
	}
	
	void FixedUpdate()
	{
		if(!ativo) return;
		
		if(lookPlayer)
		{
			if(!target)
				Destroy(this.gameObject);
		}
		
		updateAnimation();
	}
	
	void updateAnimation()
	{
		// The sprite shows during the walk clip and the mesh shows otherwise. Attack, then hit,
		// then any listed clip override that choice in turn, so the last one that applies wins.
		bool visivel = meshanim.IsPlaying(walk.name);
		
		bool meshVisivel = !visivel;
		
		if(anim!=null)
		{
			if(anim.IsPlaying("attack"))
			{
				visivel = false;
				meshVisivel = false;
				anim.renderer.enabled = true;
			}
			else
				anim.renderer.enabled = false;
		}
		
		if(isHit)
		{
			visivel = false;
			meshVisivel = true;
			
			if(anim!=null) anim.renderer.enabled = false;
		}
		
		foreach(AnimationClip clip in clips)
		{
			if(meshanim.IsPlaying(clip.name))
			{
				visivel = false;
				meshVisivel = true;
				if(anim!=null) anim.renderer.enabled = false;
			}
		}
		
		renderer.enabled = visivel;
		
		
		// Mesh visibility is applied by moving the mesh between layer 0 and layer 20.
		if(meshVisivel)
		{
			skinmesh.gameObject.layer = 0;
		}
		else
		{
			skinmesh.gameObject.layer = 20;
		}
	}
	
	int count;
	
	void Update()
	{
		int c = UpdateSpriteSheets.getCount();
		
		// count starts at 0, so the first getCount that is not zero also triggers a swap.
		if(count!=c)
		{
			sprite.SwitchCollectionAndSprite(UpdateSpriteSheets.getSc(),id);
			if(shadow)
			{
				shadow.SwitchCollectionAndSprite(UpdateSpriteSheets.getSc(),id);
			}
			
			count = c;
		}
	}
	
	public void hit()
	{
		// A hit lasts 0.7 s, and further hits during that time neither stack nor extend it.
		if(isHit || !ativo) return;
		
		isHit = true;
		StartCoroutine(turnOffHit());
	}
	
	public void headShot()
	{
		if(!ativo) return;
		
		skinmesh.gameObject.layer = 0;
		
		Destroy(this.gameObject);
	}
	
	public void attack()
	{
		if(!anim || !ativo) return;
		
		anim.renderer.enabled = true;
		anim.Play("attack");
	}
	
	IEnumerator turnOffHit()
	{
		yield return new WaitForSeconds(0.7f);
		isHit = false;
	}
	
	IEnumerator fadeIn()
	{
		Color c = sprite.color;
		c.a = 0;
		
		float dt = 0.1f;
		float total = 0;
		// Alpha rises by 0.1/2.5 = 0.04 every 0.1 s, about 25 steps, and is then set to exactly 1
		// in case float accumulation stops short.
		while(total<time)
		{
			total+=dt;
			
			c.a = total/time;
			
			sprite.color = c;
			
			yield return new WaitForSeconds(dt);
		}
		
		c.a = 1;
		sprite.color = c;
	}
}
