/*
 * Shows one tile of an atlas on this renderer by setting the material's texture scale and offset
 * once, at Start.
 */
using UnityEngine;

public class AtlasTexture : MonoBehaviour {

	public Vector2 tileSize;
	public Vector2 index;

	// Use this for initialization
	void Start () {
		Texture mainTex = renderer.material.mainTexture;
		// Scale is tile size over texture size: a 64-pixel tile in a 256-pixel texture gives 0.25,
		// and index 2 then offsets by 0.5.
		Vector2 scale = new Vector2(tileSize.x / (float) mainTex.width, tileSize.y / (float) mainTex.height);
		renderer.material.mainTextureOffset = new Vector2(index.x * scale.x, index.y * scale.y);
		renderer.material.mainTextureScale = scale;
	}

	void Update () {
	
	}
}
