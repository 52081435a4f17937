/*
 * At start, shows the parent Target's score value as this object's TextMesh text.
 */
using UnityEngine;

public class PlacaPontos : MonoBehaviour {
    void Start( ){
        gameObject.GetComponent<TextMesh>().text = "" + transform.parent.GetComponent<Target>().score;
    }
}
