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
	/// Speeds per second are fixed once here and scaled by each frame's time.
	/// </summary>
	void Awake() 
	{
		useGUILayout = false;
		trans = transform;
		speed = Random.Range(-8,-7) * speedMultiplier;
		// horizSpeed stays 0 unless randomHoriz is set.
		if (randomHoriz)
			horizSpeed = Random.Range(-4,4) * speedMultiplier;
	}
	
	void Update() {
		Vector3 t = trans.position;
		t.x += horizSpeed * Time.deltaTime;
		t.z += speed * Time.deltaTime;
		trans.position = t;
		// Spins 300 degrees per second about the down axis.
		trans.Rotate(Vector3.down * 300 * Time.deltaTime);
	}
}
