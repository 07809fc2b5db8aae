using UnityEngine;

/// <summary>
/// This session's stats on GameManager: the score, copied in by ScoreManager every frame, and the
/// enemies slain, counted from the kill message the enemies and bosses send.
/// </summary>
public class UpdateStats : MonoBehaviour {

	public int sessionPoints;
	public int sessionKills;

	/// <summary>
	/// Receives "enemyslain" through SendMessage on "GameManager", once for each kill.
	/// </summary>
	public void enemyslain () {
		sessionKills += 1;
	}
}
