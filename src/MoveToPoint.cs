/*
 * Pans the object with one finger, moving it by the reverse of how far the raycast hit under the
 * touch moved.
 */
using UnityEngine;

public class MoveToPoint : MonoBehaviour {
	private Vector3 lastPoint;
	private RaycastHit hit;
	private Touch t;
	private Touch lastTouch;
	private bool haveLastTouch = false;

	void Update () {
		// Casting last frame's touch again after the move refreshes lastPoint from the new view,
		// so the next delta counts only finger motion.
		if(haveLastTouch && Physics.Raycast (Camera.main.ScreenPointToRay(lastTouch.position), out hit)){
			lastPoint = hit.point;
		}
				
		if(haveLastTouch = Input.touchCount == 1) {
			t = Input.GetTouch(0);
			if(Physics.Raycast (Camera.main.ScreenPointToRay(t.position), out hit)){
				
				if(t.phase != TouchPhase.Began && t.phase != TouchPhase.Ended)
					transform.position += (lastPoint - hit.point);
				
				lastPoint = hit.point;
			}
			lastTouch = t;
		}
			
	}
}
