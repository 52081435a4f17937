using UnityEngine;

/// <summary>
/// Counts steps by comparing a fast-smoothed acceleration magnitude against a slow average, with
/// hysteresis between loLim and hiLim.
/// </summary>
public class Pedometer : MonoBehaviour {

	private float loLim = 0.005f;     // an empirical lower limit
	private float hiLim = 0.1f;       // an empirical upper limit
	public TextMesh stepsMesh;

	private int steps;         // # of steps taken
	private bool stateH;       // always alternating between high and low
	
	private float curAcc = 0;  // current sample
	private float avgAcc = 0;  // long-term local average
	private bool walking;
	private float walker;
	public TextMesh accmesh;
	public Transform tablet;
	public TextMesh rotacao;
	public Transform down;
	public Transform down2;
	public TextMesh diference;
	
	public Transform x;
	public Transform y;
	public Transform z;
	
	Vector3 hx;
	Vector3 hy;
	Vector3 hz;
	
	float fHigh = 10f;
	float fLow = 0.1f;
	
	// Use this for initialization
	void Start () {
		// Set average reference
		avgAcc = Input.acceleration.magnitude;
		
		hx = x.localPosition;
		hy = y.localPosition;
		hz = z.localPosition;
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButton(0)){
			
			transform.Rotate(Vector3.forward);
		}
	
		// Get magnitude of current acceleration & hi-pass filter it
		curAcc = 
			 Mathf.Lerp(curAcc,Input.acceleration.magnitude , Time.deltaTime * fHigh);
		
		// At 60 fps the fast value closes 1/6 of the gap each frame and the average closes 1/600,
		// so the average barely follows single steps.
		avgAcc = Mathf.Lerp(avgAcc, Input.acceleration.magnitude, Time.deltaTime * fLow);
		
		float Acc = curAcc - avgAcc;
		
		// Switch high/low state, if needed
		if (!stateH) {
			
			// Currently state low, check for high trigger value
			if (Acc > hiLim) {
				
				stateH = true;
				steps++;
				// walker holds one second after each step and counts down further below.
				walker = 1f;
			}
			
		} else {
			
			// Currently state high, check for low trigger value
			if (Acc < loLim) {
				
				stateH = false;
			}
			
		}
		
		stepsMesh.text = "steps == "+steps + " walker = "+walker;
		
		Vector3 projection = down2.localPosition;
		rotacao.text = "projection == " + projection;

		accmesh.text = "acc == " + Input.acceleration;

		Vector3 diference = Input.acceleration - projection;

		this.diference.text = "diference ==" + diference;

		stepsMesh.text += " euler = " + transform.eulerAngles;

		// Moves the x, y and z markers vertically by each axis of the difference.
		x.localPosition = hx + (Vector3.up * diference.x);
		y.localPosition = hy + (Vector3.up * diference.y);
		z.localPosition = hz + (Vector3.up * diference.z);

		if(walker > 0){
			
			walker -= Time.deltaTime;

			Vector3 v = transform.forward;

			v.y = 0;
			v.Normalize();
		}
	}
}
