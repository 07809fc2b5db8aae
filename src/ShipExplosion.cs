using UnityEngine;

public class ShipExplosion : MonoBehaviour {

	private float selfDestructTimer;

	// Use this for initialization
	void Start () {
		// sets the self destruction timer

		selfDestructTimer = 0.62f;

	}
	
	// Update is called once per frame
	void Update () {
		// decrements self destruction timer

		if (selfDestructTimer > 0)
			selfDestructTimer -= Time.deltaTime;
		
		// Clamping lets the exact-zero test below fire. Destroy then waits one more second.
		if (selfDestructTimer < 0)
			selfDestructTimer = 0;

		// if it times out, destroy itself

		if (selfDestructTimer == 0)
			Destroy (this.gameObject, 1f);
	
	}

}
