/*
 * Moves its object toward negative z at 30 units a second; Awake only caches the transform.
 */
using UnityEngine;
using PathologicalGames;

public class MotherShip : MonoBehaviour 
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
	}
	
	void Update() 
	{	
		Vector3 t = trans.position;
		t.z -= 30 * Time.deltaTime;
		trans.position = t;
	}
	
}
