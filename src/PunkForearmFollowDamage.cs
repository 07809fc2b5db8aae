using UnityEngine;

/// <summary>
/// The follow object on "ForearmFollow" that tracks the punk boss's forearm.
/// </summary>
public class PunkForearmFollowDamage : MonoBehaviour {

	// Mirror With The Boss (Boss.Flip calls this before flipping the body)
	public void ScaleChange () {
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}
}
