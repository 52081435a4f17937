/*
 * Moves an object along its own forward axis at 7 times speedMultiplier, read once in Awake.
 */
using UnityEngine;
using PathologicalGames;

public class UFO : MonoBehaviour 
{
	public float speedMultiplier = 1.0f;
	
	private Transform trans;
	private float speed;
	
	void Awake() 
	{
		useGUILayout = false;
		trans = transform;
		speed = 7 * speedMultiplier;
	}
	
	void Update() {
		trans.Translate(Vector3.forward * speed * Time.deltaTime);
	}
}
