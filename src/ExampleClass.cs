/*
 * Plays the start clip, waits exactly its length, then switches the same AudioSource, already set
 * to loop, to the loop clip.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class ExampleClass : MonoBehaviour {
    public AudioClip engineStartClip;
    public AudioClip engineLoopClip;
    // Use this for initialization
    void Start() {
        GetComponent<AudioSource>().loop = true;
        StartCoroutine(playEngineSound());
    }
    IEnumerator playEngineSound() {
        GetComponent<AudioSource>().clip = engineStartClip;
        GetComponent<AudioSource>().Play();

        // The wait uses the start clip's length in seconds, so the swap happens as that clip ends.
        yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
        GetComponent<AudioSource>().clip = engineLoopClip;
        GetComponent<AudioSource>().Play();
    }
}
