using UnityEngine;

/// <summary>
/// A near-flat shot at 12 sideways with a slight upward drift of 1.
/// </summary>
public class FireballController13 : MonoBehaviour 
{
	[HideInInspector]
	public GameObject kingObject;			//Reference to the object whose facing sets the projectile's direction.
	private float bulletSpeed = 12f;		//Bullet speed
	private float bulletYSpeed = 1f;		//Bullet Y-Axis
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
		
		// Negative king scale fires left and flips; zero or positive fires right.
		if(CharacterScaleValue < 0)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed * -1, bulletYSpeed);
			Flip ();
		}
		else
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed, bulletYSpeed);
		}
		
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
		theAngles.y += 180f;
		transform.localEulerAngles = theAngles;
	}
}
