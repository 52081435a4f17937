/*
 * Copies gText's text into this object's tk2dTextMesh on every physics step and commits it.
 */
using UnityEngine;

public class CopyText : MonoBehaviour {

	public GUIText gText;
	private tk2dTextMesh tm;

	void Start () {

		tm = GetComponent<tk2dTextMesh>();	
	}	
	
	void FixedUpdate () {

		tm.text = gText.text;
		tm.Commit();
	}
}
