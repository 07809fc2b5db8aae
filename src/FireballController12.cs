using UnityEngine;

/// <summary>
/// The middle shot of the rising set (11 steep, 13 near flat), fired from KFS9: FireballController9
/// mirrored upward, 12.5 sideways while rising at 2.5.
/// </summary>
public class FireballController12 : MonoBehaviour 
{
	[HideInInspector]
	public GameObject kingObject;			//Reference to the object whose facing sets the projectile's direction.
	private float bulletSpeed = 12.5f;		//Bullet speed
	private float bulletYSpeed = 2.5f;		//Bullet Y-Axis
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
		
		// A negative king scale means left and flips the sprite; zero counts as right.
		if(CharacterScaleValue < 0)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed * -1, bulletYSpeed);
			Flip ();
		}
		else
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed, bulletYSpeed);
		}
		
		// Lifetime is 2 seconds from the moment FireShoot is called.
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
