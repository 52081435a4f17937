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
		// Per-frame step fixed here; Update does not scale it again.
		zMovement = 3.5f * Time.deltaTime;
	}
	
	void Update() {
		Vector3 t = trans.position;
		t.z -= zMovement;
		trans.position = t;
	}
}
