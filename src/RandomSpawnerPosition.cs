using UnityEngine;

public class RandomSpawnerPosition : MonoBehaviour 
{
    float distance = 50;

    void Awake()
    {
        // The spawner is moved 50 units along one of four axis directions, each with a 1/4 chance.
        Vector3 dir = Vector3.right;
        if(Random.value > 0.5f)
        {
            dir = Vector3.forward;
        }
        if(Random.value > 0.5f)
        {
            dir = -dir;
        }
        transform.position += dir * distance;
    }
}
