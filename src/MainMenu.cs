/*
 * Resets time to normal speed and, when play is clicked, spawns nextscene and removes this menu
 * object.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
    public GameObject play;
    public GameObject nextscene;

    void Awake()
    {
        Time.timeScale = 1f;
    }

    void Update()
    {
        if (zMouse.isClick(play))
        {
            Instantiate(nextscene);
            Destroy(gameObject);
        }
    }
}
