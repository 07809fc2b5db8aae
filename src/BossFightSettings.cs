/*
 * Prepares the player and camera for the boss fight. Start looks up the boss's Boss component,
 * disables the player's CameraFollowFinal, makes the player's Rigidbody2D non-kinematic, enables
 * touch input and six body sprites, shows one weapon sprite, and moves the player to (5, -2).
 * Update then polls the boss's tSpawning flag each frame. Once it reads false, AfterSpawn sets a
 * fixed camera position and size, and the stop flag keeps that from repeating.
 */
using UnityEngine;

public class BossFightSettings : MonoBehaviour {
	GameObject player;
	GameObject cam;
	CameraFollowFinal cf;
	GameObject pG;
	Boss pH;
	bool stop;
	TouchController touchController;

	SpriteRenderer body;
	SpriteRenderer arm;
	SpriteRenderer eye;
	SpriteRenderer hat;
	SpriteRenderer lLeg;
	SpriteRenderer rLeg;

	private SpriteRenderer[] weapons;

	// Setup After Spawning To Delay Camera Movements
	void Start () {
		pG = GameObject.Find ("BossSoldier");
		pH = pG.GetComponentInChildren<Boss> ();
		cam = GameObject.FindGameObjectWithTag ("MainCamera");
		player = GameObject.FindGameObjectWithTag ("Player");
		cf = player.GetComponentInChildren<CameraFollowFinal> ();
		cf.enabled = false;
		touchController = player.GetComponentInChildren<TouchController> ();
		player.GetComponent<Rigidbody2D> ().isKinematic = false;
		touchController.enabled = true;

		body = GameObject.Find ("M_Body").GetComponent<SpriteRenderer>();
		body.enabled = true;
		arm = GameObject.Find ("M_Arm").GetComponent<SpriteRenderer>();
		arm.enabled = true;
		eye = GameObject.Find ("eye2").GetComponent<SpriteRenderer>();
		eye.enabled = true;
		hat = GameObject.Find ("M_hat").GetComponent<SpriteRenderer>();
		hat.enabled = true;
		lLeg = GameObject.Find ("M_Lleg").GetComponent<SpriteRenderer>();
		lLeg.enabled = true;
		rLeg = GameObject.Find ("M_Rleg").GetComponent<SpriteRenderer>();
		rLeg.enabled = true;

		weapons = GameObject.Find ("M_Arm").GetComponentsInChildren<SpriteRenderer> ();
		// The else-if chain means only the first true flag, in Watergun, Shotgun, Boomerang,
		// Machinegun, Granade, Bazooka, Staff order, picks the renderer name to enable. Other
		// renderers keep their current state, and none is enabled if no flag is set.
		foreach (SpriteRenderer r in weapons) {
			if (GameObject.Find ("MrDoodle").GetComponent<Player> ().Watergun) {
				if (r.name == "WaterGun(Clone)") {
					r.enabled = true;
				}
			} else if (GameObject.Find ("MrDoodle").GetComponent<Player> ().Shotgun) {
				if (r.name == "Shotgun(Clone)") {
					r.enabled = true;
				}
			} else if (GameObject.Find ("MrDoodle").GetComponent<Player> ().Boomerang) {
				if (r.name == "Boomerang(Clone)") {
					r.enabled = true;
				}
			} else if (GameObject.Find ("MrDoodle").GetComponent<Player> ().Machinegun) {
				if (r.name == "MachineGun(Clone)") {
					r.enabled = true;
				}
			} else if (GameObject.Find ("MrDoodle").GetComponent<Player> ().Granade) {
				if (r.name == "Granade(Clone)") {
					r.enabled = true;
				}
			} else if (GameObject.Find ("MrDoodle").GetComponent<Player> ().Bazooka) {
				if (r.name == "Pencil Launcher(Clone)") {
					r.enabled = true;
				}
			} else if (GameObject.Find ("MrDoodle").GetComponent<Player> ().Staff) {
				if (r.name == "Staff(Clone)") {
					r.enabled = true;
				}
			}
		}

		player.transform.position = new Vector3 (5f, -2f);
	}

	void Update() {
		// The Boss clears tSpawning in its SpawnStop, so the camera waits until the spawn sequence
		// has finished.
		if (pH.tSpawning == false && stop == false) {
			AfterSpawn ();
		}
	}

	// Set Camera Position and Change Camera Size
	public void AfterSpawn () {
		cam.transform.position = new Vector3 (0, -2.5f, -10);
		cam.gameObject.GetComponent<Camera> ().orthographicSize = 6;
		// Without this flag the camera would be reset every frame, overriding any later camera
		// movement.
		stop = true;
	}


}
