using UnityEngine;

public class NavButton : MonoBehaviour {

    public string url = "http://website.example";

	// Use this for initialization
	void Start ()
    {
	    
	}
	
	// Update is called once per frame
	void Update () {

        // The URL opens once for each click detected by zMouse.
        if(zMouse.isClick(gameObject))
        {
            print("clicou");
            Application.OpenURL(url);
        }
	}
}
