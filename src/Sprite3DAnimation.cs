/*
 * Plays named texture sequences on this renderer. After 0.3 s it starts sequence 2, and non-aim
 * sequences return to sequence 0 when they finish. Index 3 aims and holds on its last frame, and
 * index 4 runs from the mirrored point of the current frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ImgSequence
{
	public string name;
	public Texture2D[] sequence;
}

public class Sprite3DAnimation : MonoBehaviour {
	public ImgSequence[] imgSequences;
	
	public float frameRate = 15;
	
	public int currentAnimation;
	
	private int count = 0;
	
	private bool isAim = false;
	
	void Start () {
		StartCoroutine(anim());
	}
	
	IEnumerator anim()
	{
		yield return new WaitForSeconds(0.3f);
		
		Play(2);
		while(gameObject!=null)
		{
			// While aiming, drawing stops once count reaches the sequence length, so the last
			// frame stays on screen.
			if(!isAim || count < imgSequences[currentAnimation].sequence.Length) //stop
			if(currentAnimation < imgSequences.Length )
			{
				renderer.material.mainTexture = imgSequences[currentAnimation].sequence[count];
				
				count++;
				
				if(count>=imgSequences[currentAnimation].sequence.Length && !isAim)
				{
					count = 0;
					currentAnimation = 0;
				}
			}
			yield return new WaitForSeconds(1f/frameRate);
		}
	}
	
	public void Play(int index)
	{
		if(index >= imgSequences.Length) return;
		
		if(index == 3)
		{
			isAim = true;
			
			if(currentAnimation==4)
			{
				// Coming from sequence 4, with length 10 and count 3, aiming resumes at frame 7.
				count = imgSequences[index].sequence.Length - count;
			}
			else
			{
				count = 0;
			}
		}
		else if(index == 4)
		{
			isAim = false;
			// With length 10, count 3 gives min(7, 9) = 7, and count 0 gives 9, which keeps the
			// index in range.
			count = Mathf.Min(imgSequences[index].sequence.Length - count, imgSequences[index].sequence.Length - 1);
		}
		else
		{
			count = 0;
		}
		
		currentAnimation = index;
	}
}
