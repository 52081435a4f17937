/*
 * Base smoothing filter: subclasses step holder toward each input, and Update runs that step and
 * returns holder, which starts at default.
 */
using UnityEngine;

public abstract class Filter <T> {

	public T holder;
	public abstract void UpdateFunc(T input);
	
	public Filter(float hardness) {
		holder = default(T);
		this.hardness = hardness;
	}
	
	public float hardness  { get; set; }
	public T Update(T input) {
		UpdateFunc(input);
		return holder;
	}
	
	public T Value {
		get { return holder; }	
	}	
}
