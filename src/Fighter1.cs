/*
 * Strafes a ship sideways at 100 units a second, with the direction picked by coin toss, while it
 * creeps up z at 30; once it is 40 to 79 units from its starting x, it heads down z at 70.
 */
using UnityEngine;
using PathologicalGames;

public class Fighter1 : MonoBehaviour 
{
	private Transform trans;
	private bool isStrafeLeft;
	private bool strafeFinished;
	private float distToStrafe;
	private float startX;
	
	void Awake() 
	{
		useGUILayout = false;
		trans = transform;
		isStrafeLeft = Random.Range(0,2) > 0;
		strafeFinished = false;
		startX = trans.position.x;
		distToStrafe = Random.Range(40,80);
	}
	
	void Update() 
	{	
		Vector3 t = trans.position;
		if (!strafeFinished) {
			if (isStrafeLeft) t.x -= 100 * Time.deltaTime;
			else t.x += 100 * Time.deltaTime;			
			t.z += 30 * Time.deltaTime;		
			if (Mathf.Abs(t.x - startX) > distToStrafe)
				strafeFinished = true;
		}
		else {
			t.z -= 70 * Time.deltaTime;
		}
		trans.position = t;
	}
	
}
