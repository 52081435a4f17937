using UnityEngine;

public class Points : MonoBehaviour {

	/// <summary>
	/// Setting it adds the points to the score and shows them on this object's TextMesh.
	/// </summary>
	public int Point {
		set {
			ScoreManager._addScore(value);
			TextMesh text = GetComponent<TextMesh>();
			if(text != null){
				text.text = "" + value;
			}
		}
	}
}
