/*
 * Copies the configured sorting layer name onto this particle system's renderer at startup.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour {

    public string sortingLayerName;

	// Use this for initialization
	void Start () {

        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;

	}

}
