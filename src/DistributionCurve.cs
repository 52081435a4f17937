/*
 * Holds one AnimationCurve in a class Unity can serialize as a field.
 */
using UnityEngine;

[System.Serializable]
public class DistributionCurve {

	public AnimationCurve curve;
}
