using UnityEngine;

[System.Serializable]
public class Range {

	public float min;
	public float max;

	/// <summary>
	/// A whole number from min to max, both ends included.
	/// </summary>
	public int getRandom(){
		return (int) Mathf.Round(LDS_Tendentious.getRandom(min, max));
	}
}
