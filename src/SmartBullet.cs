/*
 * Projectile thrown by a player. On Start it caches every object tagged Target, and when it hits a
 * Target-tagged collider it destroys itself after 0.2 seconds. PlayerHand sets its playerID.
 */
using UnityEngine;

public class SmartBullet : MonoBehaviour {
    public bool isFlying = false;
	public int playerID = 0;
	public LayerMask layerID;
    GameObject[] targets;
    // Use this for initialization
    void Start()
    {
        targets = GameObject.FindGameObjectsWithTag("Target");
    }
  
	
  void OnCollisionEnter(Collision c)
    {
		
		GameObject objetoAtingido = c.collider.gameObject;
		if (objetoAtingido.tag == "Target")
		{
			Destroy(gameObject,.2f);
				
		}
		else if (objetoAtingido.layer == (1-(gameObject.layer)))
		{
		}

    }
	
}
