using UnityEngine;

/// <summary>
/// The return portal the dino boss leaves behind.
/// Taking it tells the spawner the boss is dead, and the run moves on to the next area.
/// </summary>
public class DinoBack : MonoBehaviour
{
	/// <summary>
	/// Raised once, when the player enters the portal. SpawnManager.Awake hooks DinoDead to it.
	/// </summary>
	public static event System.Action dinoDead;

	bool taken;

	void OnTriggerEnter2D (Collider2D col)
	{
		// Destroy waits for the end of the frame, so taken keeps another of the player's colliders
		// from raising the event a second time.
		if (col.gameObject.CompareTag("Player") && !taken)
		{
			taken = true;
			if (dinoDead != null)
				dinoDead();
			Destroy(gameObject);
		}
	}
}
