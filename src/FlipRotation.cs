using UnityEngine;

/// <summary>
/// Turns this object to face the target horizontally, flipping only when the side changes.
/// </summary>
public class FlipRotation : MonoBehaviour {
	
	private float distance;
	public Transform target;
	private bool facingRight = true;
	
	void Start () 
	{
		
	}

	void Update () 
	{
		// The absolute distance is computed but not used in any decision below.
		distance = target.transform.position.x - transform.position.x;		//Calculates the horizontal distance between the target and this object
		
		if (distance < 0) 													//If the distance is negative, change it to being positive
			distance *= -1;

		//If the target's position is greater than our position and we are not facing right, flip by calling Flip(), and say we are facing right now.
		if (target.transform.position.x > transform.position.x && facingRight == false) 	
		{
			Flip ();
			facingRight = true;
		}

		//If the target's position is less than our position and we are facing right, flip by calling Flip(), and say we are facing left now.
		if (target.transform.position.x < transform.position.x && facingRight == true) 
		{
			Flip ();
			facingRight = false;
		}
	}

	/// <summary>
	/// A half turn about y mirrors the object horizontally.
	/// </summary>
	void Flip() 
	{
		//Get the local rotation of the object, turn it half a turn about y, then set it back as the local rotation.
		Quaternion theRotation = transform.localRotation;
		theRotation *= Quaternion.Euler(0f, 180f, 0f);
		transform.localRotation = theRotation;
	}
}
