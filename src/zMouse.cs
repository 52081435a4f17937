/*
 * Static mouse-picking helpers cast a ray from the cursor through a camera and cache the hit
 * object in button and the hit point in position. Each query casts again when isUpdate allows;
 * because deltaTime stays 0, that happens on every call. isClick and isDoubleClick combine the
 * cached pick with left-button presses.
 */
using UnityEngine;

public class zMouse : MonoBehaviour {
	
	public Camera mainCamera;
	
	public static float lastUpdate;
	
	static float deltaTime = 0;
	
	static float lastClick = -1;
	
	/// <summary>
	/// Resets the shared cache; an assigned mainCamera replaces the static camera used for rays.
	/// </summary>
	void Awake(){
		lastUpdate = 0;
		button = null;
		if(mainCamera != null){
			_maindCamera = mainCamera;	
		}
	}
	
	void Start () {}
	
	void Update () {}
	
	
	public static bool isDoubleClick (GameObject obj){
		
		bool dClick = false;
		
		if(Input.GetMouseButtonDown(0)){
			
			float dif = Time.time - lastClick;
			
			// Two presses count as a double click only when they are 0.1 to 0.37 s apart and the
			// second press is over obj.
			if(dif > 0.1f && dif <0.37f){
				dClick = isOver(obj);
			}
			
			// This updates on every press, so presses at 0, 0.2 and 0.4 s yield two double clicks.
			lastClick = Time.time;
		}
		
		return dClick;
	}
	
	
	public static bool isClick (GameObject obj){
		
		if(Input.GetMouseButtonDown(0)){
			return isOver( obj );
		}
		
		return false;
	}
	
	public static bool isOnRigidbody(){
		if(isUpdate())
			updateButton ();		
		
		return button != null;
	}
	
	public static bool isOver (GameObject obj){
		
		if(isUpdate())
			updateButton ();
		
		return obj == button;
	}
	
	static bool isUpdate (){
		return Time.time >= lastUpdate + deltaTime;
	}
	
	static void updateButton (){
		button = setButton();
		lastUpdate = Time.time;
	}
	
	static GameObject setButton(){
		RaycastHit hit = new RaycastHit();
		
		if(_maindCamera == null){
			_maindCamera = Camera.main;
		}
		
		Ray ray = _maindCamera.ScreenPointToRay(Input.mousePosition); 
		
		Vector3 camPos = _maindCamera.transform.position;
		// On a miss, position keeps its previous distance from the camera but moves onto the new
		// ray.
		position = camPos + ray.direction * (position-camPos).magnitude;
		
		if(Physics.Raycast(ray,out hit)){
			if(hit.collider){
				position = hit.point;
				return hit.collider.gameObject;
			}
		}
		
		return null;
	}
	
	public static Camera _maindCamera;
	
	private static GameObject button;
	
	public static GameObject getButton (){
		return button;
	}
	
	private static Vector3 position = Vector3.zero;
	
	public static Vector3 get3DMousePosition(){
		if(isUpdate())
			updateButton ();
		
		return position;
	}
	
}
