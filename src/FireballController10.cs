using UnityEngine;

/// <summary>
/// Moves down at 9 while going right or left at 6, depending on the king's facing.
/// </summary>
public class FireballController10 : MonoBehaviour 
{
	[HideInInspector]
	public GameObject kingObject;			//Reference to the object whose facing sets the projectile's direction.
	private float bulletSpeed = 6f;		//Bullet speed
	private float bulletYSpeed = 9f;		//Bullet Y-Axis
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
		
		// Unlike some variants, a negative scale sends it left and flips it; zero or positive goes
		// right without a flip.
		if(CharacterScaleValue < 0)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed * -1, bulletYSpeed * -1);
			Flip ();
		}
		else
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed, bulletYSpeed * -1);
		}
		
		// Destroyed on the first Update after 2 seconds have passed.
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
