using UnityEngine;


public class Music : MonoBehaviour

{
	// Update is called once per frame
	void Update () {
        // Reads the saved music volume every frame, so slider changes apply at once. An unsaved
        // key reads as full volume.
        gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("CurMusVol", 1f);
    
	}
}
