/*
 * Spins a shot at 300 degrees a second while moving it toward negative z at 120.
 */
using UnityEngine;
using PathologicalGames;

public class UFOProjectile : MonoBehaviour 
{
	private Transform trans;
	
	void Awake() 
	{
		useGUILayout = false;
		trans = transform;
	}
	
	void Update() {
		trans.Rotate(Vector3.down * 300 * Time.deltaTime);
		Vector3 t = trans.position;
		t.z -= 120 * Time.deltaTime;
		trans.position = t;
	}
}
