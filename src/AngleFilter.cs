/*
 * Eases an angle in degrees toward each input along the shorter way around.
 */
using UnityEngine;

public class AngleFilter : FloatFilter
{
	public AngleFilter(float hardness) : base(hardness) {}
	
	public override void UpdateFunc(float input) {
		holder = Mathf.LerpAngle(holder, input, Time.deltaTime * hardness);
	}
}
