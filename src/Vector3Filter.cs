/*
 * Eases a vector toward each input, moving deltaTime times hardness of the gap.
 */
using UnityEngine;

public class Vector3Filter : Filter<Vector3>
{
	public Vector3Filter(float hardness) : base(hardness){}
	
	public override void UpdateFunc(Vector3 input) {
		holder = Vector3.Lerp(holder, input, Time.deltaTime * hardness);
	}
}
