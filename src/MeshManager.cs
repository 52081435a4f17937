/*
 * Hides or shows a skinned mesh: Set(false) removes the mesh captured in Awake, and Set(true) puts
 * it back.
 */
using UnityEngine;

public class MeshManager : MonoBehaviour 
{
    SkinnedMeshRenderer skiner;
    Mesh m;

    void Awake()
    {
        skiner = GetComponent<SkinnedMeshRenderer>();
        m = skiner.sharedMesh;
    }

    public void Set(bool flag)
    {
        if (flag)
        {
            skiner.sharedMesh = m;
        }
        else
        {
            skiner.sharedMesh = null;
        }
    }
}
