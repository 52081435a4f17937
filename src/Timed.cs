/*
 * Raises the material's _Amount by m_fDestruktionSpeed per second and restarts it at 0 on reaching
 * 1.5; at 0.1 per second, a cycle takes 15 s.
 */
using UnityEngine;

public class Timed : MonoBehaviour {
	public Material m_Mat;
	public float m_fTime;
	public float m_fDestruktionSpeed = 0.1f;


	void Start () {
		m_Mat = renderer.material;
	}

	void Update () {
		m_fTime += Time.deltaTime * m_fDestruktionSpeed;
		
		if(m_fTime >= 1.5f)
			m_fTime = 0.0f;
		
		m_Mat.SetFloat("_Amount", m_fTime);
	}
}
