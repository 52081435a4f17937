using UnityEngine;

public class ScreenShot : MonoBehaviour 
{
    public string folder = "ScreenshotFolder";
    public int frameRate = 25;
    string realFolder = string.Empty;

    void Start()
    {
        // Set the playback framerate (real time will not relate to game time after this).
        Time.captureFramerate = frameRate;

        realFolder = folder;
        int i = 1;
        // An existing folder is never overwritten. The name gets 1, 2 and so on until it is free.
        while (System.IO.Directory.Exists(realFolder))
        {
            realFolder = folder + i;
            i++;
        }
        System.IO.Directory.CreateDirectory(realFolder);
    }

    void Update()
    {

        // Append filename and frame counter.
        string name = string.Format("{0}/{1:D04} shot.png", realFolder, Time.frameCount);

        // Take screenshot.
        Application.CaptureScreenshot(name);
    }
}
