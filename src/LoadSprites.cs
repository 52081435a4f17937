/*
 * Edit-mode loader: ticking load refills each Sprite3D clip's frame textures from Resources, then
 * clears the flag so the work runs once per tick.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LoadSprites : MonoBehaviour 
{
    public string path = "Zombies";
    public string folder = "Femea Marrom";
    public bool load;
    Sprite3D s3d;

	// Use this for initialization
	void Start () 
    {
        s3d = GetComponent<Sprite3D>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (load)
        {
            for (int i = 0; i < s3d.sprites.Length; i++)
            {
                string name = s3d.sprites[i].clip.name;
                // Frame 0 is cleared rather than loaded.
                s3d.sprites[i].sequence[0] = null;
                for (int j = 1; j < s3d.sprites[i].sequence.Length; j++)
                {
                    // Frame j loads file number j+1, padded to four digits. For example, a clip
                    // named walk at j=1 loads "Zombies/Femea Marrom/walk0002shot".
                    int a = j + 1;
                    string id = string.Format("{0}/{1}{2:D04}shot",path+"/"+folder, name, a);
                    print(id);
                    s3d.sprites[i].sequence[j] = Resources.Load(id) as Texture2D;
                }
            }
            load = false;
            print("load complete");
        }
	}
}
