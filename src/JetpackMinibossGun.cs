/*
 * Turns this object to face the player every frame, and on Shoot spawns the "Punk/Shot" resource
 * pushed toward the player, removing it after 8 seconds.
 */
using UnityEngine;

public class JetpackMinibossGun : MonoBehaviour {
	public GameObject shot;
	private int force = 200;
	
	private Transform target;

	// Use this for initialization
	void Start () {
		shot = Resources.Load ("Punk/Shot") as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		target = GameObject.FindGameObjectWithTag("Player").transform;
		
		Vector2 direction = target.transform.position - transform.position;
		float rad = Mathf.Atan2(direction.y, direction.x);
		transform.rotation = Quaternion.Euler(0,0,rad * Mathf.Rad2Deg);
	}
	
	public void Shoot() {
		GameObject missile = Instantiate(shot, transform.position, transform.rotation);
		Vector2 direction = missile.GetComponent<Rigidbody2D> ().transform.position - target.transform.position;
		// direction points from the player to the missile, so the negated force sends the missile
		// toward the player.
		missile.GetComponent<Rigidbody2D>().AddForceAtPosition(direction.normalized * -force, transform.position);
		missile.transform.eulerAngles = transform.eulerAngles;
		Destroy (missile, 8);
	}
}
