/*
 * Moves a shot toward positive z at 140 units a second and despawns it once its z exceeds 100.
 */
using UnityEngine;
using PathologicalGames;

public class Projectile : MonoBehaviour 
{
	private Transform trans;
	
	void Awake() 
	{
		useGUILayout = false;
		trans = transform;
	}
	
	void Update() {
		float speed = 140 * Time.deltaTime;
		Vector3 t = trans.position;
		t.z += speed;
		trans.position = t;
		if(trans.position.z > 100)
		{
			SpawnUtility.Despawn(trans);
		}
	}
}
