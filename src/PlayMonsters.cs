/*
 * Animates four faces of a monster by stepping each renderer's texture through its frame array at
 * frameRate frames per second, looping while the object is active.
 */
using UnityEngine;
using System.Collections;

public class PlayMonsters : MonoBehaviour 
{
    public Texture2D[] left;
    public Texture2D[] right;
    public Texture2D[] front;
    public Texture2D[] back;
    public Renderer frente;
    public Renderer tras;
    public Renderer esquerda;
    public Renderer direita;
    public float frameRate = 15;

    void Start()
    {
        StartCoroutine(anime());
    }

    IEnumerator anime()
    {
        int count = 0;
        while(gameObject.active)
        {
            frente.material.mainTexture = front[count];
            tras.material.mainTexture = back[count];
            esquerda.material.mainTexture = left[count];
            direita.material.mainTexture = right[count];

            count++;
            // Wraps on front's length, so left, right and back need at least as many frames.
            if(count >= front.Length)
            {
                count = 0;
            }

            // At 15 fps this waits about 0.067 s per frame.
            yield return new WaitForSeconds(1 / frameRate);
        }
    }
}
