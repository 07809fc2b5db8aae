using UnityEngine;

/// <summary>
/// Health of the ninja Smudgies (tag "Ninja"), on GunnerHealth's rules: a rocket lands
/// once per 0.5 s hit window, machine-gun bullets land every time, and health under 5 kills
/// once.
/// </summary>
public class NinjaHealth : MonoBehaviour {

	private bool IsDead;

	[HideInInspector] public float health = 40f;
	private float rocketDamage = 100f;
	private float machinegunDamageAmount = 10f;

	private bool hit;
	private float hitTimer;

	private GameObject healthPack;
	private GameObject ammo;
	private GameObject poof;

	// Use this for initialization
	void Start () {

		healthPack = Resources.Load("Loot Stuff/HealthPack") as GameObject;
		ammo = Resources.Load("Loot Stuff/AmmoPack") as GameObject;
		poof = Resources.Load("Poof") as GameObject;
	}

	// Update is called once per frame
	void Update () {

		// As in GunnerHealth, hit clears one frame after the countdown ends.
		if (hitTimer > 0) {
			hitTimer -= Time.deltaTime;
		}

		if (hitTimer == 0) {
			hit = false;
		}

		if (hitTimer < 0) {
			hitTimer = 0;
		}

		// Health under 5 counts as dead. IsDead keeps Die from running a second time.
		if (health < 5 && !IsDead) {
			health = 0;
			Die();
		}
	}

	public void TakeRocketDamage(Transform missile) {
		if(!hit)
		{
			hit = true;
			hitTimer = 0.5f;
			health -= rocketDamage;
		}
	}

	/// <summary>
	/// No gate: each bullet damages and refreshes a 0.2 s hit window.
	/// </summary>
	public void TakeMachinegunDamage(Transform bullets) {
		hit = true;
		hitTimer = 0.2f;
		health -= machinegunDamageAmount;
	}

	/// <summary>
	/// Drops loot as GunnerHealth does (0 to 15 a health pack, 16 to 24 ammo, else a poof), reports
	/// the kill and removes the enemy.
	/// </summary>
	public void Die() {
		int dropRoll = Random.Range(0, 100);
		GameObject drop = Instantiate(dropRoll >= 25 ? poof : dropRoll > 15 ? ammo : healthPack);
		drop.transform.position = new Vector3(transform.position.x, transform.position.y);

		IsDead = true;

		GameObject.Find("SpawnManager").SendMessage("DeadEnemy");
		GameObject.Find("SpawnManager").SendMessage("NinjaKill");
		GameObject.Find("GameManager").SendMessage("enemyslain");

		Destroy(gameObject);
	}
}
