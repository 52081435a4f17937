using UnityEngine;

/// <summary>
/// Marks a character's shadow.
/// </summary>
public class CharacterShadow : MonoBehaviour {
}
