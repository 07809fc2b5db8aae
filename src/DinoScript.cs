using UnityEngine;

/// <summary>
/// The dino boss on "DinoBoss", parent of the rex ("TrexBody") and the rider ("E_Body"). Its attack
/// animation events set Attack1Hurt and Attack2Hurt, which PlayerHealth reads. DinoHealthScript and
/// DinoRiderScript call DIE every frame once either of them is down, so the death runs once.
/// </summary>
public class DinoScript : MonoBehaviour {
	//attack vars (read by PlayerHealth)
	public bool Attack1Hurt;
	public bool Attack2Hurt;
	GameObject explosion;
	GameObject levelbackport;
	Transform exitDoor;

	// Tell the death to run once
	[HideInInspector]
	public bool deadmessage = true;

	void Start(){
		explosion = Resources.Load("BossSoldier/BossSoldierExplosion") as GameObject;
		// "Dino/DinoBack" follows "BossSoldier/PunkBack": the portal sits beside the dino's teleport.
		levelbackport = Resources.Load("Dino/DinoBack") as GameObject;
		exitDoor = GameObject.Find("ExitDoorSpawn").transform;
		BringBackPlayer();
	}

	// Bring back the player that DinoFightLoader hid, as ShipFightSettings does in its arena (the
	// held weapon was never hidden)
	void BringBackPlayer(){
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		player.GetComponent<Player>().stop = false;
		player.GetComponent<Player>().Stop();
		player.GetComponent<Rigidbody2D>().isKinematic = false;
		player.GetComponentInChildren<TouchController>().enabled = true;
		foreach (string part in new string[] { "M_Body", "M_Arm", "eye2", "M_hat", "M_Lleg", "M_Rleg" })
			GameObject.Find(part).GetComponent<SpriteRenderer>().enabled = true;
		player.transform.position = new Vector3(5f, -2f);
	}

	/// <summary>
	/// The hurt flags are cleared on every call; the round, the kill reward, the explosion and the
	/// DinoBack portal at ExitDoorSpawn happen on the first call only. Rex and rider are children,
	/// so removing the dino removes them and their repeated calls stop.
	/// </summary>
	public void DIE(){
		Attack1Hurt = false;
		Attack2Hurt = false;
		if (deadmessage) {
			deadmessage = false;
			PlayerPrefs.SetInt("DinoRoundDead", 1);
			GameObject.Find ("SpawnManager").SendMessage ("bosskill");
			GameObject.Find ("GameManager").SendMessage ("enemyslain");
			Instantiate (explosion, transform.position, transform.rotation);
			Instantiate (levelbackport, exitDoor.position, exitDoor.rotation);
			Destroy (gameObject);
		}
	}

	// Attack One Damage Enable (Activated By Animation Event)
	public void Attack1DamageYes () {
		Attack1Hurt = true;
	}

	// Attack One Damage Disable (Activated By Animation Event)
	public void Attack1DamageNo () {
		Attack1Hurt = false;
	}

	// Attack Two Damage Enable (Activated By Animation Event)
	public void Attack2DamageYes () {
		Attack2Hurt = true;
	}

	// Attack Two Damage Disable (Activated By Animation Event)
	public void Attack2DamageNo () {
		Attack2Hurt = false;
	}
}
