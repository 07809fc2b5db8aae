using UnityEngine;

/// <summary>
/// Keeps this object 2 units above the DinoBoss and 1.5 to the side it faces.
/// </summary>
public class FollowDino : MonoBehaviour 
{
	public Transform target;		//Who the projectile will follow

	private Vector3 offset1 = new Vector3(1.5f, 2f, 0f); 		//Offset x to the right
	private Vector3 offset2 = new Vector3(-1.5f, 2f, 0f);  		//Offset x to the left
	
	void Start () 
	{
		target = GameObject.Find ("DinoBoss").transform;
	}

	/// <summary>
	/// Runs in LateUpdate so the boss has finished moving this frame before the position is copied.
	/// </summary>
	void LateUpdate () 
	{
		float CharacterScaleValue = target.localScale.x;				//Get the target's localscale, so when the target flips the projectile position follows it.

		// A zero scale counts as flipped and uses the left offset.
		if (CharacterScaleValue > 0) {									//If the target is not flipped, follow it on the right
			transform.position = target.position + offset1;
		} else {
			transform.position = target.position + offset2;				//If the target is flipped, follow it on the left
		}
	}
}
