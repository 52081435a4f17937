// Replacement for PathologicalGames' pool (SpawnUtility), written from its callers: Spawn reuses a despawned instance.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class SpawnUtility
	{
		static Dictionary<Transform, List<Transform>> despawned = new Dictionary<Transform, List<Transform>>();
		static Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();

		/// <summary>An instance of prefab at the pose: one despawned before where there is one, else a new copy.</summary>
		public static Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation)
		{
			List<Transform> pool;
			if (!despawned.TryGetValue(prefab, out pool)) despawned[prefab] = pool = new List<Transform>();
			pool.RemoveAll(t => !t);
			Transform instance;
			if (pool.Count > 0)
			{
				instance = pool[0];
				pool.RemoveAt(0);
				instance.position = position;
				instance.rotation = rotation;
				instance.gameObject.SetActiveRecursively(true);
			}
			else
			{
				instance = (Transform)Object.Instantiate(prefab, position, rotation);
				prefabOf[instance] = prefab;
			}
			return instance;
		}

		/// <summary>Deactivates the instance and keeps it for the next Spawn of its prefab.</summary>
		public static void Despawn(Transform instance)
		{
			instance.gameObject.SetActiveRecursively(false);
			Transform prefab;
			if (prefabOf.TryGetValue(instance, out prefab) && !despawned[prefab].Contains(instance)) despawned[prefab].Add(instance);
		}
	}
}
