using UnityEngine;

/// <summary>
/// Sits on the "SpawnManager" object beside SpawnManager and ScoreManager. It counts the enemies of
/// the current wave that are still alive and carries the flag the boss loaders set.
/// </summary>
public class SpawnCounter : MonoBehaviour
{
	/// <summary>
	/// True while the run is away from a level: the fight loaders and SpawnWaves set it on the way
	/// to a boss or to the next area, and BossSpawns clears it when a level starts.
	/// </summary>
	public bool atBoss;

	/// <summary>
	/// Enemies of this wave still alive. SpawnWaves adds one for each enemy it spawns and waits for
	/// zero.
	/// </summary>
	public int enemyCount;

	/// <summary>
	/// The kill message every enemy sends to "SpawnManager" when it dies.
	/// </summary>
	public void DeadEnemy ()
	{
		if (enemyCount > 0)
			enemyCount--;
	}
}
