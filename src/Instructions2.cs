/*
 * Draws a help label at the top left on each GUI pass, explaining the triggered-spawner demo scene
 * and its controls.
 */
using UnityEngine;

public class Instructions2 : MonoBehaviour 
{

	void OnGUI()
	{
		GUI.Label(new Rect(10,10,760,60),"Make sure to play this one with 'Maximize on Play' on or it will be impossible to play. This scene has triggered spawners of different types. Left / right arrow keys and mouse click to fire. You will see triggered projectile waves, triggered attack waves and spawners of spawners. All with no code on your end!");				
	}
}
