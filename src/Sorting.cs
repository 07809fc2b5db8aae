using UnityEngine;

public class Sorting : MonoBehaviour {
	// Use this for initialization
	void Start () {	
		// Draws this particle effect on the NPC sorting layer so it shows with the enemies.
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "NPC";
	}
}
