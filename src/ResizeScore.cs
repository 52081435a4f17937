using UnityEngine;

public class ResizeScore : MonoBehaviour 
{
    float upscale = 5f;
    float speed = 1f;
    float time = 1.7f;
    Vector3 originalsize;
    float startTime;
    bool resize = true;
    public AudioSource audio1;
    public AudioSource audio2;

    void Start()
    {
        audio1.Play();
        audio2.Play();
        Time.timeScale = 1;
    }

    void Awake()
    {
        originalsize = transform.localScale;
        startTime = Time.time;
    }

    void Update()
    {
        if(resize)
        {
            // The scale shrinks linearly from 6 times the original to the original over 1.7 s.
            // After that it is left at the original and Update stops applying it.
            transform.localScale = originalsize + (1 - (Time.time - startTime) / time) * originalsize * upscale;
            if(Time.time > startTime + time)
            {
                resize = false;
                transform.localScale = originalsize;
            }
        }
    }
}
