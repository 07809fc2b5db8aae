/*
 * Turns a sniper's turret toward the player each frame while its health reports alive.
 */
using UnityEngine;

public class SniperTurret : MonoBehaviour {
	public SniperHealth sH;
	// Use this for initialization
	void Start () {
		// Searches this object first, then its parents.
		sH = GetComponentInParent<SniperHealth>();

	}

	// Update is called once per frame
	void Update () {
		Transform target = GameObject.FindGameObjectWithTag("Player").transform;

		if (sH.IsDead == false)
		{
			if (transform.position.x > target.transform.position.x)
			{
				// Zeroing x and y leaves only the z and w parts, so the turn stays about the z
				// axis.
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position, transform.TransformDirection(Vector3.forward));
				rotation.x = 0;
				rotation.y = 0;
				transform.rotation = rotation;
			}
			else
			{
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position, transform.TransformDirection(Vector3.forward));
				rotation.x = 0;
				rotation.y = 0;
				transform.rotation = rotation;
			}
		}


		Debug.DrawLine(transform.position, target.position, Color.green);
	}
}
