/*
 * Moves its object toward negative z at a fixed 3.5 units a second, scaled by frame time.
 */
using UnityEngine;
using PathologicalGames;

public class Fighter2 : MonoBehaviour 
{
	private Transform trans;
	private float zMovement;
	
	void Awake() 
	{
		useGUILayout = false;
		trans = transform;
		zMovement = 3.5f;
	}
	
	void Update() {
		Vector3 t = trans.position;
		t.z -= zMovement * Time.deltaTime;
		trans.position = t;
	}
}
