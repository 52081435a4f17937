/*
 * On every frame, raycasts each touch (plus the mouse button in the editor) up to 1000 units and
 * collects the objects hit. Objects not hit last frame get OnTouch, those still hit get
 * OnTouchDown, and those no longer hit get OnReleaseTouch. All three go through SendMessage
 * without requiring a receiver. When info is set, it shows the player's Euler angles.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchSensor : MonoBehaviour {
	
	List<GameObject> lastPress;
	
	public TextMesh info;
	
	public Transform player;
	
	void Awake()
	{
		lastPress = new List<GameObject>();
	}
	
	void Update () 
	{
		check();
		
		if(info!=null)
		{
			info.text = "" + player.rotation.eulerAngles;
		}
	}
	
	void check() 
	{
		int t = Input.touchCount;
		
		int mouse = 0;
		
		if( Application.isEditor && Input.GetMouseButton(0) ) mouse = 1;
		
		List<GameObject> press = new List<GameObject>();
		
		// The mouse, when pressed, is treated as an extra pointer with index t.
		for(int i=0; i<t+mouse; i++)
		{
			Vector3 pos = Vector3.zero;
			
			if(i<t) 
			{
				pos = Input.GetTouch(i).position;
			}
			else
			{
				pos = Input.mousePosition;
			}
			
			Ray ray = Camera.main.ScreenPointToRay(pos);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit, 1000))
			{
				// Two pointers on the same collider add it twice, so it gets two messages that
				// frame.
				press.Add(hit.collider.gameObject);
			}
		}
		
		foreach(GameObject o in press)
		{
			if(o==null) continue;
			
			bool already = false;
			foreach(GameObject o2 in lastPress)
			{
				if(o2!=null && o!=null )
				if(o2==o)
				{
					already = true;
					break;
				}
			}
			
			if(!already)
			{
				o.SendMessage("OnTouch",null,SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				o.SendMessage("OnTouchDown",null,SendMessageOptions.DontRequireReceiver);
			}
		}
		
		foreach(GameObject o in lastPress)
		{
			if(o==null) continue;
			
			bool already = false;
			foreach(GameObject o2 in press)
			{
				if(o!=null && o2!=null)
				if(o==o2)
				{
					already = true;
					break;
				}
			}
			
			if(!already)
			{
				o.SendMessage("OnReleaseTouch",null,SendMessageOptions.DontRequireReceiver);
			}
		}
		
		// This frame's hits become the baseline for the next comparison.
		lastPress = press;
	}
}
