using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stands for the game's other scripts that receive a message: keeps the name of each it gets.
/// </summary>
public class Receiver : MonoBehaviour
{
	public List<string> got = new List<string>();
	public CSharp2JS attributes;

	void OnClick() { got.Add("OnClick"); }
	void OnTouch() { got.Add("OnTouch"); }
	void OnTouchDown() { got.Add("OnTouchDown"); }
	void OnReleaseTouch() { got.Add("OnReleaseTouch"); }
	void Reload() { got.Add("Reload"); }
	void Die() { got.Add("Die"); }
	void ReceiveAttributes(CSharp2JS from) { attributes = from; }
}
