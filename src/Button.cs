/*
 * Runs a clickable 3D menu button. Each frame it asks zMouse whether this object was clicked, then
 * acts by tipo: it opens a URL, loads a scene, spawns a next-scene prefab, destroys itself, quits,
 * or picks the sensor control mode. When cam is assigned, it is forced as zMouse's camera every
 * frame, and the previous camera is kept in back and restored on a click. The control type saves
 * sensorTipo plus one in PlayerPrefs, and Start reads that value to highlight the chosen button.
 */
using UnityEngine;
using System.Collections;

public class Button : MonoBehaviour {

	public enum ButtonType : int{
		url = 0,
		scene = 1,
		nextscene = 2,
		script = 3,
		quit = 4,
		game = 5,
		control = 6
	}

	public enum SensorType : int{
		orientation = 0,
		rotation =1
	}

	public string url = string.Empty; 
	public string scene = string.Empty;
	public bool showAdd = false;
	public Camera back;
	
	public Camera cam;
	
	public ButtonType tipo;
	
	public GameObject over;
	public GameObject nextScene;

	public string function;

	public SensorType sensorTipo;

	public MeshRenderer other;

	public GameObject target;

	public bool skip = false;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;


		if(skip){
			// Skips this scene when the msg preference is above 1 or
			// SensorVerification.have2sensors is false.
			if(PlayerPrefs.GetInt("msg") > 1 || !SensorVerification.have2sensors){

				Application.LoadLevel(Application.loadedLevel+1);
			}
		}

		// The saved value is sensorTipo plus one, so 0, which is what PlayerPrefs returns when the
		// key is unset, matches no type.
		if (PlayerPrefs.GetInt ("control") - 1 == (int)sensorTipo && other) {

			other.material.color = Color.white;
			renderer.material.color = Color.red;
		}
	}


	
	// Update is called once per frame
	void Update () {
	
		if (!gameObject.active) {
			return;
		}
		if (cam) {

			// back is replaced only while some other camera is current, so it never ends up
			// holding cam itself.
			if (zMouse._maindCamera != cam) {
				back = zMouse._maindCamera;
			}
			zMouse._maindCamera = cam;
			zMouse.lastUpdate = 0;
		}

		if (zMouse.isClick (gameObject)) {

			if (cam) {

				zMouse._maindCamera = back;
			}

			if(over != null){
				StartCoroutine(overButton());
			}
			
			if(tipo == ButtonType.url){
			
				Application.OpenURL(url);
			} else if(tipo == ButtonType.scene){
			
				Application.LoadLevel(scene);
				enabled = false;
			} else if(tipo == ButtonType.nextscene){
			
				Instantiate(nextScene);
				if(target){


					Destroy(target);
				}
				Destroy(this);
				enabled = false;
			} else if(tipo == ButtonType.script){

				enabled = false;
				Destroy(gameObject);
			
			} else if(tipo == ButtonType.quit){
				Application.Quit();
			} else if(tipo == ButtonType.control){

				// Other changes to white and this button to red, which matches the highlight that
				// Start restores from the saved preference.
				SensorHelper.TryForceRotationFallback(getRotationType());

				other.material.color = Color.white;
				renderer.material.color = Color.red;

				PlayerPrefs.SetInt("control", (int)sensorTipo + 1);

				if(skip){
					StartCoroutine(next());
				}
			}
		}
	}

	IEnumerator next(){
		yield return new WaitForSeconds (0.1f);
		Application.LoadLevel(Application.loadedLevel+1);
	}

	/// <summary>
	/// Sets SensorVerification.type as a side effect as well as returning the fallback to force.
	/// </summary>
	RotationFallbackType getRotationType(){

		if (sensorTipo == SensorType.orientation) {

			SensorVerification.type = Sensor.Type.Orientation;
			return RotationFallbackType.OrientationAndAcceleration;
		}

		SensorVerification.type = SensorVerification.getTypeB();
		return SensorVerification.getFallbackB();
	}

	/// <summary>
	/// Hides this button's renderer and shows over in its place for three seconds, then swaps them
	/// back.
	/// </summary>
	IEnumerator overButton(){
		
		over.active = true ;	
		gameObject.renderer.enabled = false;
		yield return new WaitForSeconds (3);
		over.active = false ;	
		renderer.enabled = true;
	}
}
