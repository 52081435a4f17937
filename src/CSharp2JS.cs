using UnityEngine;

/// <summary>
/// The enemy's bridge to its other scripts.
/// </summary>
public class CSharp2JS : MonoBehaviour {

	public float speed;
	public float hp;
	public float damage;
	public float ressurect;

	/// <summary>
	/// Hands the four attributes on to the enemy's other scripts in one message.
	/// </summary>
	public void SetAttributes(){
		SendMessage("ReceiveAttributes", this, SendMessageOptions.DontRequireReceiver);
	}
}
