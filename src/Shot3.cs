/*
 * Spins a shot while it flies down z at 120 and drifts sideways at a random whole -6 to 5 units
 * per second.
 */
using UnityEngine;
using PathologicalGames;

public class Shot3 : MonoBehaviour 
{
	private Transform trans;
	private float sideMovement;

	void Awake() 
	{
		useGUILayout = false;
		trans = transform;
		sideMovement = Random.Range(-6,6);
	}
	
	void Update() 
	{
		trans.Rotate(Vector3.down * 300 * Time.deltaTime);
		Vector3 t = trans.position;
		t.x += sideMovement * Time.deltaTime;
		t.z -= 120 * Time.deltaTime;
		trans.position = t;
	}
}
