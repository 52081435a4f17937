using UnityEngine;
using System.Collections;
using System.IO;

public class Model2Sprite : MonoBehaviour 
{

    void Start()
    {
        StartCoroutine(takePNG());
    }

IEnumerator takePNG()
   {
       // We should only read the screen buffer after rendering is complete
       yield return new WaitForEndOfFrame();
       
       // Create a texture the size of the screen, ARGB32 format
       int width = Screen.width;
       int height = Screen.height;
       Texture2D tex = new Texture2D(width, height, TextureFormat.ARGB32, false);
       // Read screen contents into the texture
       tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
       tex.Apply();
       
       // Encode texture into PNG
       byte[] bytes = tex.EncodeToPNG();
       // The texture is destroyed after encoding so the capture leaves no texture behind.
       Destroy(tex);
       
       // Write to a file in the project folder
       File.WriteAllBytes(Application.dataPath + "/../SavedScreen.png", bytes);
   }
}
