using UnityEngine;

/// <summary>
/// The machine boss on "Boss_Machine" (tag "Boss2"), fought in the level its teleport spawns it
/// in. Bazooka and machine-gun hits take Boss's amounts with its 1 s window; below 5 health it dies
/// once: "MachineRoundDead", the boss reward, an explosion and the MachineBack portal where it stood.
/// </summary>
public class MachineBoss : MonoBehaviour {

	// Get Components
	private GameObject explosion;
	private GameObject levelbackport;
	private float lastHitTime;

	// Boss Health and Damages
	public float health = 1000f;
	private float bazookaDamageAmount = 100f;
	private float machinegunDamageAmount = 25f;
	private float repeatDamagePeriod = 1f;

	// Tell Death To Run Once
	[HideInInspector]
	public bool deadmessage = true;

	void Start () {
		explosion = Resources.Load("BossSoldier/BossSoldierExplosion") as GameObject;
		// "MachineBoss/MachineBack" follows "BossSoldier/PunkBack": the portal sits beside the
		// boss's teleport. A level has no ExitDoorSpawn, so the portal is left where the boss stood.
		levelbackport = Resources.Load("MachineBoss/MachineBack") as GameObject;
	}

	void Update () {
		// If Health Is Below 5, Then Start DIE Function
		if (health < 5f && deadmessage) {
			health = 0f;
			DIE ();
		}
	}

	// Take Bazooka Damage (all hits share lastHitTime; none land below 5)
	public void TakeBazookaDamage(Transform bazooka)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f)
		{
			lastHitTime = Time.time;
			health -= bazookaDamageAmount;
		}
	}

	// Take Machinegun Damage
	public void TakeMachinegunDamage(Transform machinegun)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f)
		{
			lastHitTime = Time.time;
			health -= machinegunDamageAmount;
		}
	}

	// Record The Round, Pay The Kill, Explode And Leave The Way Back
	void DIE () {
		deadmessage = false;
		PlayerPrefs.SetInt("MachineRoundDead", 1);
		GameObject.Find ("SpawnManager").SendMessage ("bosskill");
		GameObject.Find ("GameManager").SendMessage ("enemyslain");
		GameObject boom;
		boom = Instantiate(explosion);
		boom.transform.position = transform.position;
		Instantiate(levelbackport, transform.position, transform.rotation);
		Destroy (gameObject);
	}
}
