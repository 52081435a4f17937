using UnityEngine;

public class TesteConvert : MonoBehaviour {
	
	public delegate TesteConvert teste ();
	
	/// <summary>
	/// Turns a delegate into the object it returns by calling it.
	/// </summary>
	public static implicit operator TesteConvert(teste t){
		return t ();
    }
		
        
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
