using UnityEngine;



/// <summary>
/// Does nothing each frame.
/// </summary>
public class Teste1 : MonoBehaviour {
	
	
	
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
