using UnityEngine;

/// <summary>
/// The king fight's settings on "KingBossSettings". The king is the last boss, so once its credits
/// have played (SmudgieKingTeleport.Credits2) the fight and the run are over.
/// </summary>
public class KingFightSettings : MonoBehaviour {

	// End The Run After The Credits (Called By SmudgieKingTeleport.Credits2)
	public void Fuck () {
		// GameToMainMenu's Start, before the next frame's Update, removes the persistent objects,
		// runs time again and loads "Opening Scene", the game's own way back to the title.
		gameObject.AddComponent<GameToMainMenu> ();
	}
}
