using UnityEngine;
using System.Collections;

/// <summary>
/// The king fight's settings on "KingBossSettings". Start brings back the player that
/// KingFightLoader hid. The king is the last boss, so once his credits have played the run is over.
/// </summary>
public class KingFightSettings : MonoBehaviour {

	// Bring back the player, as ShipFightSettings does in its arena (the held weapon was never hidden)
	void Start () {
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		player.GetComponent<Player> ().stop = false;
		player.GetComponent<Player> ().Stop ();
		player.GetComponent<Rigidbody2D> ().isKinematic = false;
		player.GetComponentInChildren<TouchController> ().enabled = true;
		foreach (string part in new string[] { "M_Body", "M_Arm", "eye2", "M_hat", "M_Lleg", "M_Rleg" })
			GameObject.Find (part).GetComponent<SpriteRenderer> ().enabled = true;
		player.transform.position = new Vector3 (5f, -2f);
	}

	// End The Run After The Credits (Called By SmudgieKingTeleport.Credits2, Before The King's Explode)
	public void Fuck () {
		StartCoroutine (AfterCredits ());
	}

	// Explode brings the credits ("BossKilled(Clone)"), which remove themselves when done; then
	// GameToMainMenu removes the persistent objects, runs time again and loads "Opening Scene".
	IEnumerator AfterCredits () {
		while (GameObject.Find ("BossKilled(Clone)") == null)
			yield return null;
		while (GameObject.Find ("BossKilled(Clone)") != null)
			yield return null;
		gameObject.AddComponent<GameToMainMenu> ();
	}
}
