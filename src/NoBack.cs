using UnityEngine;

/// <summary>
/// Its presence on the player makes the view relative to the first heading.
/// </summary>
public class NoBack : MonoBehaviour {
}
