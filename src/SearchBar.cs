/*
 * Immediate-mode search list: a text field, then one button per word, showing only the words that
 * contain the typed text, or all words when the field is empty.
 */
using UnityEngine;

public class SearchBar : MonoBehaviour
{
    public string[] words;
	string searchText = string.Empty;
	
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    void OnGUI()
    {
        searchText = GUILayout.TextField(searchText);
        for(int i = 0; i < words.Length; i++)
        {
            // Contains is case-sensitive.
            if(string.IsNullOrEmpty(searchText) || words[i].Contains(searchText))
            {
                GUILayout.Button(words[i]);
            }
        }
    }
}
