using UnityEngine;

using PathologicalGames;

/// <summary>
/// Respawns the player prefab 1.5 seconds after Player becomes null, at the last position recorded
/// while it existed.
/// </summary>
public class PlayerSpawner : MonoBehaviour 
{	
	public Transform PlayerPrefab;
	public Transform Player;
	
	private Vector3 playerPosition;
	private float nextSpawnTime;
	
	void Awake()
	{	
		nextSpawnTime = -1;
	}

	void Update() {
		if (Player == null) {			
			// A negative value means no respawn is pending yet.
			if (nextSpawnTime < 0) {
				nextSpawnTime = Time.time + 1.5f;
			}
			else if (Time.time >= nextSpawnTime) {
				Player = SpawnUtility.Spawn(PlayerPrefab, playerPosition, PlayerPrefab.transform.rotation);
				nextSpawnTime = -1;
			}
		}
		else {
			playerPosition = Player.position;
		}
	}
}
