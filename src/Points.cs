using UnityEngine;

public class Points : MonoBehaviour {

	private int point;

	/// <summary>
	/// Setting it adds the points to the score and shows them on this object's TextMesh.
	/// </summary>
	public int Point {
		get { return point; }
		set {
			point = value;
			ScoreManager._addScore(value);
			TextMesh text = GetComponent<TextMesh>();
			if(text != null){
				text.text = "" + value;
			}
		}
	}
}
