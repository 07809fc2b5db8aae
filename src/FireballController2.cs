using UnityEngine;

/// <summary>
/// Flies horizontally opposite to the king's scale sign: positive scale goes left.
/// </summary>
public class FireballController2 : MonoBehaviour 
{
	[HideInInspector]
	public GameObject kingObject;			//Reference to the object whose facing sets the projectile's direction.
	private float bulletSpeed = 10f;		//Bullet speed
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
		
		// Inverted relative to FireballControllerFinal, so the two travel in opposite directions
		// for the same facing.
		if(CharacterScaleValue > 0)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed * -1, 0f);
			Flip ();
		}
		else
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed, 0f);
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
