/*
 * Eases a rotation toward each input, moving deltaTime times hardness of the way per call.
 */
using UnityEngine;

public class QuaternionFilter : Filter<Quaternion>
{
	public QuaternionFilter(float hardness) : base(hardness){}
	
	public override void UpdateFunc(Quaternion input) {
		holder = Quaternion.Lerp(holder, input, Time.deltaTime * hardness);
	}
}
