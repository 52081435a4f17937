/*
 * Draws a fixed help label in the top-left corner on each GUI pass, describing the demo scene's
 * waves, arrow-key and click controls.
 */
using UnityEngine;

public class Instructions : MonoBehaviour 
{

	void OnGUI()
	{
		GUI.Label(new Rect(10,10,760,60),"This scene has 6 waves of various settings. Left / right arrow keys and mouse click to fire. Feel free to tweak the settings. Notice the music changing in scene 3, and the 'prefab pool' in wave 6 which allows for spawning of mutiple different prefabs from the same spawner wave. For support, go to 'Support Page' under the Velmora menu in Unity! Happy gaming!");				
	}
}
