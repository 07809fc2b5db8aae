using UnityEngine;
using System.Collections;

public class BossKilled : MonoBehaviour {

	GameObject particle;
	GameObject player;

	// Get References
	void Start () {
		particle = GameObject.Find ("Blessing");
		player = GameObject.Find ("MrDoodle");
	}
	
	// Play Particles and Start Timer on Coroutine to Destroy This Object
	public void Thing () {
		// Thing and Teleport each start their own GO, so calling both ends the object at whichever
		// timer runs out first.
		particle.SetActive (true);
		StartCoroutine (GO ());
	}

	// Different function starting a second coroutine to teleport player to this object
	public void StartIt() {
		StartCoroutine (Teleport ());
	}

	// Teleport Player after wait coroutine
	IEnumerator Teleport () {
		// The player is moved only after 15 s, and GO then removes this object 6 s later.
		yield return new WaitForSeconds(15f);
		player.transform.position = transform.position;
		GameObject.Find ("CameraLockOn").GetComponent<CameraFollowFinal> ().enabled = true;
		StartCoroutine (GO ());
	}

	// Destroy This Object
	IEnumerator GO () {
		yield return new WaitForSeconds (6f);
		Destroy (gameObject);
	}
}
