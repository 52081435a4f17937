using UnityEngine;
using PathologicalGames;

public class Enemy : MonoBehaviour 
{
	public bool randomHoriz = false;
	public float speedMultiplier = 1.0f;
	
	private Transform trans;
	private float speed;
	private float horizSpeed;

	/// <summary>
	/// Step sizes are fixed once here and then applied every frame.
	/// </summary>
	void Awake() 
	{
		useGUILayout = false;
		trans = transform;
		speed = Random.Range(-8,-7) * Time.deltaTime * speedMultiplier;
		// horizSpeed stays 0 unless randomHoriz is set.
		if (randomHoriz)
			horizSpeed = Random.Range(-4,4) * Time.deltaTime * speedMultiplier;
	}
	
	void Update() {
		Vector3 t = trans.position;
		t.x += horizSpeed;
		t.z += speed;
		trans.position = t;
		// Spins 300 degrees per second about the down axis.
		trans.Rotate(Vector3.down * 300 * Time.deltaTime);
	}
}
