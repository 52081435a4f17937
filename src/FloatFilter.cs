/*
 * Eases a float toward each input, moving deltaTime times hardness of the gap per call.
 */
using UnityEngine;

public class FloatFilter : Filter<float>
{
	public FloatFilter(float hardness) : base(hardness) {}
	
	public override void UpdateFunc(float input) {
		holder = Mathf.Lerp(holder, input, Time.deltaTime * hardness);
	}
}
