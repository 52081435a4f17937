/*
 * Turns tracked arm motion into throws. Each frame the hand copies target's pose and measures the
 * vector from shoulder to wrist. A throw fires when the arm stretches beyond 0.44 with the wrist
 * ahead of the shoulder in z, and it rearms only after the arm bends back under 0.4. shoot spawns
 * a random prefab from bolas, or bola, at the wrist, pushes it along the arm, tags it with
 * playerID and plays a sound.
 */
using UnityEngine;
using System.Collections;

public class PlayerHand : MonoBehaviour {
	public int playerID;
    SpringJoint joint;
    public GameObject[] bolas;
    public GameObject bola;

    public Transform target;
    public Transform ombro;
    public Transform pulso;
    public GUIText info;
    float dist;
    Vector3 direction;
    /// <summary>
    /// Starts true, so the arm must first bend below 0.4 before the first throw can happen.
    /// </summary>
    bool shooting = true;

	void Start(){

		joint = GetComponent<SpringJoint> ();
	}
    // Update is called once per frame
	void Update () {
        transform.position = target.position;
        transform.rotation = target.rotation;
        direction = pulso.position - ombro.position;
        dist = direction.magnitude;
        if (shooting == false)
        {
            // The gap between the 0.4 rearm distance and the 0.44 fire distance keeps an arm
            // resting near one value from firing again and again.
            if (dist > 0.44f )
            {
                if (pulso.position.z > ombro.position.z + .05f )
                {
                   
                    shoot();
                    shooting = true;
                }
            }
            
        }
        else
        {
            if (dist < 0.4f)
                shooting = false;
        }
	}

    void FixedUpdate( )
    {
    }
    public void shoot()
    {
        // When bolas is empty, the bola prefab as currently set is thrown.
        if (bolas.Length > 0)
        {
            bola = bolas[Random.Range(0, bolas.Length)];
        }
        GameObject b = Instantiate(bola, pulso.position, transform.rotation)as GameObject;
        b.rigidbody.useGravity = true;
        b.rigidbody.drag = 0;
        b.rigidbody.mass = 0.1f;
        // The force of 100 is applied along the unit arm direction, so throw strength does not
        // depend on arm length.
        b.rigidbody.AddForce(direction.normalized * 100);
		b.GetComponent<SmartBullet> ().playerID = playerID;
        audio.Play();

    }

    IEnumerator release( )
    {
        yield return new WaitForSeconds(0.09f);
        Destroy(joint.connectedBody.gameObject, 3);
        joint.connectedBody.useGravity = true;
        joint.connectedBody.drag = 0;
        joint.connectedBody.mass = 0.1f;
        joint.connectedBody.velocity = joint.connectedBody.velocity.normalized * 1000;
        Vector3 v = joint.connectedBody.velocity;
        if (v.z < 0)
        {
            v.z = -v.z;
            joint.connectedBody.velocity = v;
        }
        joint.connectedBody.gameObject.GetComponent<SmartBullet>().isFlying = true;
        joint.connectedBody = null;
        
    }

    void create()
    {
        GameObject bola = Instantiate(this.bola, transform.position, transform.rotation)as GameObject;
        joint.connectedBody = bola.rigidbody;
        Vector3 centro = transform.TransformDirection(joint.connectedBody.rigidbody.centerOfMass) + transform.position;

        centro = joint.transform.InverseTransformPoint(centro);
        joint.anchor = centro;
    }
}
