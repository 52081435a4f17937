/*
 * Pause toggle. A click on this object's collider flips the pause state, and while paused a click
 * on the surrender collider unpauses and sends Die to the player. tooglePause flips the shared
 * flag and swaps the HUD, monitor camera, control panel and surrender objects. It also tints the
 * pause label and font red or white and sets Time.timeScale to 0 or 1. Other scripts read the
 * state through inPause.
 */
using UnityEngine;

public class Pause : MonoBehaviour 
{
    /// <summary>
    /// Static, so every instance shares it, and PlayerLook reads it through inPause.
    /// </summary>
    static bool isPause = false;
    public GameObject surrender;
    public GameObject player;
    public Camera monitorCam;
    public GameObject surrenderColision;
    public Font f;
    public GUITexture back;
    public GameObject hud;
    public tk2dTextMesh bpause;
    public GameObject control;
    

    void Awake()
    {
        f.material.color = Color.white;
    }

    void Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);            
			RaycastHit hit;
			
			if (collider.Raycast(ray, out hit, Mathf.Infinity))
			{
                // Pausing is allowed only while time runs, so the button does nothing if something
                // else set timeScale to 0; once paused, a click always unpauses.
                if(Time.timeScale != 0 || isPause)
                {
                    tooglePause();
                }
            }
            else if(isPause)
            {
                if (surrenderColision.collider.Raycast(ray, out hit, Mathf.Infinity) || Input.GetKeyDown(KeyCode.A))
                {
                    // Unpausing first restores timeScale to 1 before the player is told to die.
                    tooglePause();
                    player.SendMessage("Die");
                }
            }
        }
    }

    public void tooglePause()
    {
        isPause = !isPause;
        if(hud)
        {
            hud.SetActiveRecursively(!isPause);
        }
        if (bpause)
        {
            if(isPause)
            {
                bpause.color = Color.red;
            }
            else
            {
                bpause.color = Color.white;
            }
            bpause.Commit();
        }
        back.gameObject.active = isPause;
        if(monitorCam)
        {
            monitorCam.enabled = !isPause;
        }
        // The control panel is shown only when SensorVerification reports two sensors.
        if(control && SensorVerification.have2sensors)
        {
            control.SetActiveRecursively(isPause);
        }
        surrender.active = isPause;
        surrenderColision.active = isPause;
        
        if(isPause)
        {
            f.material.color = Color.red;
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
            f.material.color = Color.white;
        }
    }

    public static bool inPause() { return isPause; }
}
