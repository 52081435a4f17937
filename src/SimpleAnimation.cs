/*
 * Cycles the images array on this renderer at fps frames per second, either wrapping to the start
 * or reversing direction at each end.
 */
using UnityEngine;
using System.Collections;

public class SimpleAnimation : MonoBehaviour {
	public float fps = 5;
	public Texture2D[] images;
	
	public bool pingpong = false;
	
	private int count = 0;
	int delta = 1;
	
	void Start () {
		StartCoroutine(play());
	}
	
	IEnumerator play()
	{
		while(true)
		{
			renderer.material.mainTexture = images[count];
			
			count += delta;
			
			if(count>=images.Length) 
			{
				if(!pingpong)
				{
					count = 0;
				}
				else 
				{
					// With three images and pingpong set, the order is 0,1,2,2,1,0,0,1… because
					// each end frame shows twice.
					delta = -delta;
					count += delta;
				}
			}
			else if(count < 0)
			{
				delta = -delta;
				count = 0;
			}
			yield return new WaitForSeconds(1f/fps);
		}
	}
}
