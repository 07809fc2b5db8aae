using UnityEngine;

/// <summary>
/// Fires straight up at 10 regardless of any facing; no king lookup is needed.
/// </summary>
public class FireballController3 : MonoBehaviour 
{
	private float bulletSpeed = 10f;		//Bullet speed
	private bool facingRight = true;
	
	private float selfDestructTimer;		//For destroying the projectile so it does not linger
	
	void Start ()
	{	
	}
	
	public void FireShoot()
	{
		GetComponent<Rigidbody2D>().velocity = new Vector2(0f, bulletSpeed);
		// Lifetime is 2 seconds from FireShoot.
		selfDestructTimer = Time.time + 2f;					//Start the self destruct timer
	}
	
	void Update ()
	{
		if ((selfDestructTimer > 0f) && (selfDestructTimer < Time.time))	//For destroying the bullet so it does not linger
		{															
			Destroy (gameObject);																		
		}
	}
	
	private void Flip()
	{
		facingRight = !facingRight;
		Vector3 theAngles = transform.localEulerAngles;
		theAngles.y *= -1;
		transform.localEulerAngles = theAngles;
	}
}
