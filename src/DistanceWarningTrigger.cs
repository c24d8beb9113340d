/*
 * Logs a move-back warning when a collider with the configured tag crosses this trigger: on
 * entering when FirstEnter is false, on leaving when it is true.
 */
using UnityEngine;

public class DistanceWarningTrigger : MonoBehaviour {   
    public string Tag;
    public bool FirstEnter;

    void Start () {
    }

    public void OnTriggerEnter (Collider other) { 
        if (!FirstEnter) {                          
            if (!string.IsNullOrEmpty (Tag)) {
                // Logs the tag of every entering collider, whether or not it matches.
                Debug.Log (other.tag);
                if (other.tag != "Untagged" && !string.IsNullOrEmpty (Tag) && other.CompareTag (Tag)) {
                    Debug.Log ("Warning Move Back");
                }
            }
        }
    }

    public void OnTriggerExit (Collider other) {        
        // An empty Tag or an Untagged collider logs nothing.
        if (FirstEnter && !string.IsNullOrEmpty (Tag) && other.tag != "Untagged") {
            if (other.CompareTag (Tag)) {
                Debug.Log ("Warning Move Back");
            }
        }
    }

    void Update () {        
    }
}
