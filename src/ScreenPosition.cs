/*
 * Places this object, in edit mode and in play, where a ray from cam through the given screen
 * point meets wall.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ScreenPosition : MonoBehaviour 
{
    public Camera cam;
    public Collider wall;
    public Vector2 position;

	// Use this for initialization
	void Start () 
    {
        adjust();
	}
	
	// Update is called once per frame
	void Update () 
    {

	}

    void adjust()
    {
        // position is read as percentages; for example, (50, 50) gives the screen centre.
        Vector3 screenPosition = new Vector3(position.x * Screen.width, position.y * Screen.height, 0) / 100f;
        Ray ray = cam.ScreenPointToRay(screenPosition);

        RaycastHit hit;
        if (wall.Raycast(ray, out hit, Mathf.Infinity))
        {
            transform.position = hit.point;
        }
    }
}
