using UnityEngine;

/// <summary>
/// Flies right and down when the king's x scale is positive, left and down otherwise, then removes
/// itself after 2 seconds.
/// </summary>
public class FireballController : MonoBehaviour 
{
	[HideInInspector]
	public GameObject kingObject;			//Reference to the object whose facing sets the projectile's direction.
	private float bulletSpeed = 10.0f;		//Bullet speed
	private float bulletYSpeed = -5.5f;		//Bullet Y-Axis
	private bool facingRight = true;
	
	private float selfDestructTimer;		//For destroying the projectile so it does not linger
	
	void Start ()
	{	
		kingObject = GameObject.Find ("SmudgieKing");
	}
	
	public void FireShoot()
	{
		//Get the character's localscale
		//This is because we are moving the bullet with a rigidbody
		//So in order for the weapon to know which direction it is heading, we must get the localscale
		
		float CharacterScaleValue = kingObject.transform.localScale.x;
		
		// A positive scale goes right; a scale of exactly zero falls to the left-moving branch.
		if(CharacterScaleValue > 0)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed, bulletYSpeed);
			Flip ();
		}
		else
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed * -1, bulletYSpeed);
		}
		
		// Expiry is absolute game time; until FireShoot runs the timer stays 0, so Update never
		// destroys an unfired ball.
		selfDestructTimer = Time.time + 2f;					//Start the self destruct timer
	}
	
	void Update ()
	{
		if ((selfDestructTimer > 0f) && (selfDestructTimer < Time.time))	//For destroying the bullet so it does not linger
		{															
			Destroy (gameObject);																		
		}
	}
	
	/// <summary>
	/// Mirrors the sprite by turning it half a turn about y rather than by the scale.
	/// </summary>
	private void Flip()
	{
		facingRight = !facingRight;
		Vector3 theAngles = transform.localEulerAngles;
		theAngles.y += 180f;
		transform.localEulerAngles = theAngles;
	}
}
