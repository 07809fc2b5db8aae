using UnityEngine;

/// <summary>
/// The return portal the punk boss (Boss.Explode) leaves behind.
/// Taking it tells the spawner the boss is dead, and the run moves on to the next area.
/// </summary>
public class PunkBack : MonoBehaviour
{
	/// <summary>
	/// Raised once, when the player enters the portal. SpawnManager.Awake hooks PunkDead to it.
	/// </summary>
	public static event System.Action punkDead;

	bool taken;

	void OnTriggerEnter2D (Collider2D col)
	{
		// Destroy waits for the end of the frame, so taken keeps another of the player's colliders
		// from raising the event a second time.
		if (col.gameObject.CompareTag("Player") && !taken)
		{
			taken = true;
			if (punkDead != null)
				punkDead();
			Destroy(gameObject);
		}
	}
}
