// Replacement for the tk2d sprite plug-in, written from its callers: sprites, animated sprites and text meshes as components.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour { }

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public tk2dSpriteCollectionData collection;
	public int spriteId;

	public void SwitchCollectionAndSprite(tk2dSpriteCollectionData newCollection, int newSpriteId)
	{
		collection = newCollection;
		spriteId = newSpriteId;
	}
}

public class tk2dAnimatedSprite : tk2dSprite
{
	string playing;

	public void Play(string name) { playing = name; }
	public bool IsPlaying(string name) { return playing == name; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = string.Empty;
	public Color color = Color.white;
	string shownText = string.Empty;
	Color shownColor = Color.white;

	/// <summary>Applies text and color to what the mesh shows.</summary>
	public void Commit()
	{
		shownText = text;
		shownColor = color;
	}

	public string ShownText { get { return shownText; } }
	public Color ShownColor { get { return shownColor; } }
}
