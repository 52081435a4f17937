/*
 * Raises the static isUpdate for roughly one LateUpdate a second. The first frame past lastTime+1
 * sets it true, and the next frame clears it and resets lastTime. The component removes itself
 * when Config.noAudioManager is true.
 */
using UnityEngine;

public class UpdateSounds : MonoBehaviour {
	public static bool isUpdate = false;
	
	void Awake()
	{
		if(Config.noAudioManager())
		{
			Destroy(this);
		}
	}

	public float lastTime = 0;
	
	void LateUpdate()
	{
		if(Time.time>(lastTime+1))
		{
			if(!isUpdate)
			{
				isUpdate = true;
			}
			else
			{
				lastTime = Time.time;
				isUpdate = false;
			}
		}
	}
}
