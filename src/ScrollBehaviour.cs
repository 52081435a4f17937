/*
 * Scrolls a texture on one of the renderer's materials by adding uvAnimationRate per second to an
 * offset.
 */
using UnityEngine;

public class ScrollBehaviour : MonoBehaviour {
	public int materialIndex;
	public string textureName = "_MainTex";
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );

	private Vector2 uvOffset = Vector2.zero;

	void LateUpdate () {
	    uvOffset += ( uvAnimationRate * Time.deltaTime );
	    // The offset keeps growing while the renderer is disabled; it is only applied while the
	    // renderer is enabled.
	    if( renderer.enabled ) {
	        renderer.materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
	    }
	}
}
