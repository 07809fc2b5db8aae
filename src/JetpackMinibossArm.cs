/*
 * Counts down a shot timer while the player is within 7 units on both axes and the parent health
 * is above 5, then sets the "Shoot" animation trigger. Shoot passes the fire call to the child
 * gun, and ShootStop returns the animator to idle and rearms the 2-second timer.
 */
using UnityEngine;

public class JetpackMinibossArm : MonoBehaviour {
	private Transform target;
	public float distance;
	public float yDistance;
	private JetpackMinibossHealth eh;
	public float shootTimer = 2f;
	private Animator anim;
	private bool triggerStop = false;
	private JetpackMinibossGun jg;

	// Use this for initialization
	void Start () {
		target = GameObject.FindGameObjectWithTag("Player").transform;
		anim = GetComponent<Animator>();
		eh = GetComponentInParent<JetpackMinibossHealth> ();
		jg = GetComponentInChildren<JetpackMinibossGun> ();
	}
	
	// Update is called once per frame
	void Update () {
		distance = target.transform.position.x - transform.position.x;
		yDistance = target.transform.position.y - transform.position.y;
		if (distance < 0) {
			distance *= -1;
		}
		if (yDistance < 0) {
			yDistance *= -1;
		}
		if (distance < 7 && yDistance < 7 && eh.health > 5) {
			shootTimer -= Time.deltaTime;
		}
		if (shootTimer < 0) {
			shootTimer = 0;
		}

		// triggerStop keeps the trigger from firing again each frame while the timer sits at zero,
		// until ShootStop clears it.
		if (shootTimer == 0 && !triggerStop && eh.health > 5) {
			anim.SetBool("Idle", false);
			anim.SetTrigger ("Shoot");
			triggerStop = true;
		}
	}

	public void Shoot() {
		jg.Shoot ();
	}

	public void ShootStop() {
		anim.SetBool("Idle", true);
		triggerStop = false;
		shootTimer = 2f;
	}
}
