/*
 * Tracks a sniper enemy's health, applies damage through one public method per weapon, and runs
 * its death. Each Take method subtracts a fixed amount and plays a random hurt clip; some also
 * attach a hit effect to the enemy. Update turns health at or below 5 into a call to Die. Die
 * drops one pickup, lets the body spin under physics, reports the kill and starts a two-second
 * timer. While dead, Update stops the body colliding with objects tagged "Remove" and destroys it
 * when the timer reaches zero. Start must run before any damage, because the Take methods index
 * the arrays it fills.
 */
using UnityEngine;

public class SniperHealth : MonoBehaviour
{

	private AudioClip[] ouchClips;
	private GameObject[] particles;
	private Component spawnedEnemy;
	/// <summary>
	/// Starts at 10, and Update kills at 5 or below, so any single hit here is fatal; even the
	/// smallest, 10, gives 10 - 10 = 0.
	/// </summary>
	public float health = 10f;
	public bool IsDead = false;
	/// <summary>
	/// Seconds left before the dead body is destroyed; Die sets it to 2 and Update counts it down
	/// to exactly 0.
	/// </summary>
	private float dieTimer;
	private float swordDamageAmount = 35f;
	private float swordBoomDamageAmount = 50f;
	private float shotgunDamageAmount = 50f;
	private float rocketDamage = 100f;
	private float staffDamageAmount = 50f;
	private float staffBoomDamageAmount = 70f;
	private float boomerangDamageAmount = 10f;
	private float granadeDamageAmount = 125f;
	private float watergunDamageAmount = 20f;
	private float machinegunDamageAmount = 10f;
	/// <summary>
	/// Bounds of the random torque Die applies, so the body may spin either way.
	/// </summary>
	private float deathSpinMin = -100f;
	private float deathSpinMax = 100f;
	private GameObject healthPack;
	private GameObject ammo;

	private Collider2D[] cols;
	private Collider2D[] colls;
	/// <summary>
	/// Update refills this every frame while dead with the objects tagged "Remove", so it holds the
	/// latest search.
	/// </summary>
	public GameObject[] b;

	// Use this for initialization
	void Start()
	{
		healthPack = Resources.Load("Loot Stuff/HealthPack") as GameObject;
		ammo = Resources.Load("Loot Stuff/AmmoPack") as GameObject;
		// GetComponentsInChildren also returns this object's own colliders, so cols already
		// contains everything in colls.
		cols = GetComponentsInChildren<Collider2D>();
		colls = GetComponents<Collider2D>();
		// The Take methods pick from these three clips with Random.Range(0, ouchClips.Length),
		// giving index 0, 1 or 2.
		ouchClips = new[] {
			Resources.Load("Goon/Sounds/GoonHurt1") as AudioClip,
			Resources.Load("Goon/Sounds/GoonHurt2") as AudioClip,
			Resources.Load("Goon/Sounds/GoonHurt3") as AudioClip
		};
		// The Take methods use fixed indices: 0 for melee, 1 for rocket, staff and grenade, and 2
		// for boomerang hits.
		particles = new[] {
			Resources.Load("HurtAnim/Flash") as GameObject,
			Resources.Load("HurtAnim/FireBurn") as GameObject,
			Resources.Load("HurtAnim/Stunned") as GameObject
		};
	}

	// Update is called once per frame
	void Update()
	{
		if (dieTimer > 0)
		{
			dieTimer -= Time.deltaTime;
		}

		// The clamp is needed because destruction below tests for exactly 0. Without it, a frame
		// taking 0.0167 from 0.01 would leave the timer negative, so it would never match.
		if (dieTimer < 0)
		{
			dieTimer = 0;
		}

		// The IsDead check keeps Die from running twice, which would spawn a second pickup and
		// report the kill again.
		if (health <= 5 && !IsDead)
		{
			health = 0;
			Die();
		}

		if (IsDead == true)
		{
			// Each collider repeats the tag search and handles at most the first ten tagged
			// objects, indices 0 to 9. The length checks keep each index inside the array.
			foreach (Collider2D col in cols)
			{
				b = GameObject.FindGameObjectsWithTag("Remove");
				if (b.Length != 0)
				{
					if (b[0] != null)
					{
						Collider2D otherCollider = b[0].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 1 && b[1] != null)
					{
						Collider2D otherCollider = b[1].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 2 && b[2] != null)
					{
						Collider2D otherCollider = b[2].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 3 && b[3] != null)
					{
						Collider2D otherCollider = b[3].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 4 && b[4] != null)
					{
						Collider2D otherCollider = b[4].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 5 && b[5] != null)
					{
						Collider2D otherCollider = b[5].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 6 && b[6] != null)
					{
						Collider2D otherCollider = b[6].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 7 && b[7] != null)
					{
						Collider2D otherCollider = b[7].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 8 && b[8] != null)
					{
						Collider2D otherCollider = b[8].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 9 && b[9] != null)
					{
						Collider2D otherCollider = b[9].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
				}
			}
			// Repeats the pass for this object's own colliders. It runs every frame while dead, so
			// objects tagged later are covered too.
			foreach (Collider2D col in colls)
            {
				b = GameObject.FindGameObjectsWithTag("Remove");
				if (b.Length != 0)
				{
					if (b[0] != null)
					{
						Collider2D otherCollider = b[0].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 1 && b[1] != null)
					{
						Collider2D otherCollider = b[1].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 2 && b[2] != null)
					{
						Collider2D otherCollider = b[2].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 3 && b[3] != null)
					{
						Collider2D otherCollider = b[3].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 4 && b[4] != null)
					{
						Collider2D otherCollider = b[4].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 5 && b[5] != null)
					{
						Collider2D otherCollider = b[5].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 6 && b[6] != null)
					{
						Collider2D otherCollider = b[6].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 7 && b[7] != null)
					{
						Collider2D otherCollider = b[7].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 8 && b[8] != null)
					{
						Collider2D otherCollider = b[8].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
					if (b.Length > 9 && b[9] != null)
					{
						Collider2D otherCollider = b[9].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider);
					}
				}
			}
			// Die set the timer to 2 on the frame of death, so destruction waits about two
			// seconds, roughly 120 frames at 60 frames per second.
			if (dieTimer == 0)
			{
				Destroy(gameObject);
			}
		}
	}


	public void TakeRocketDamage(Transform missile)
	{
		health -= rocketDamage;
		// Parenting the effect to the enemy makes it follow the body, including while it spins
		// after death.
		GameObject spawnedParticle = Instantiate(particles[1], transform.position, Quaternion.identity);
		spawnedParticle.transform.parent = transform;
		// This is the integer overload, whose upper bound is exclusive, so every clip can be
		// chosen and none is out of range.
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void TakeShotgunDamage(Transform spray)
	{
		health -= shotgunDamageAmount;
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void TakeMeleeDamage(Transform sword)
	{
		GameObject spawnedParticle = Instantiate(particles[0], transform.position, Quaternion.identity);
		spawnedParticle.transform.parent = transform;
		health -= swordDamageAmount;
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void TakeSwordBoomDamage(Transform swordSlam)
	{
		health -= swordBoomDamageAmount;
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void TakeBoomerangDamage(Transform boomerang)
	{
		GameObject spawnedParticle = Instantiate(particles[2], transform.position, Quaternion.identity);
		spawnedParticle.transform.parent = transform;
		health -= boomerangDamageAmount;
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void TakeWatergunDamage(Transform water)
	{
		health -= watergunDamageAmount;
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void TakeStaffDamage(Transform fireball)
	{
		health -= staffDamageAmount;
		GameObject spawnedParticle = Instantiate(particles[1], transform.position, Quaternion.identity);
		spawnedParticle.transform.parent = transform;
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void TakeStaffBoomDamage(Transform staffSlam)
	{
		health -= staffBoomDamageAmount;
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void TakeGranadeDamage(Transform granade)
	{
		GameObject spawnedParticle = Instantiate(particles[1], transform.position, Quaternion.identity);
		spawnedParticle.transform.parent = transform;
		health -= granadeDamageAmount;
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void TakeMachinegunDamage(Transform bullets)
	{
		health -= machinegunDamageAmount;
		int j = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[j]);
	}
	public void Die()
	{
		// Random.Range(0, 100) returns 0 to 99, so each branch below gets 50 values and exactly
		// one pickup spawns. For example, 73 drops a health pack and 12 drops ammo.
		int randomQ = Random.Range(0, 100);
		if (randomQ >= 50) //for 50%
		{
			GameObject healthPickup = Instantiate(healthPack);
			// The two-argument Vector3 sets z to 0, so the pickup lands on the z = 0 plane
			// whatever the enemy's depth.
			healthPickup.transform.position = new Vector3(transform.position.x, transform.position.y);
		}
		if (randomQ < 50)
		{
			GameObject ammos = Instantiate(ammo);
			ammos.transform.position = new Vector3(transform.position.x, transform.position.y);
		}


		// Moves every sprite, children included, to the "Foreground" sorting layer.
		SpriteRenderer[] r = GetComponentsInChildren<SpriteRenderer>();
		for (int i = 0; i < r.Length; i++)
		{
			r[i].sortingLayerName = "Foreground";
		}
		dieTimer = 2f;
		IsDead = true;
		// Turning off kinematic mode lets gravity and the torque below move the body.
		GetComponent<Rigidbody2D>().isKinematic = false;
		// The float overload can return any value from -100 to 100; the sign sets the spin
		// direction.
		GetComponent<Rigidbody2D>().AddTorque(Random.Range(deathSpinMin, deathSpinMax));
		foreach (Collider2D col in cols)
		{
			// As a trigger, the collider still reports contacts but no longer blocks. Clearing the
			// tag on its GameObject means lookups by the old tag stop matching the body.
			col.isTrigger = true;
			col.tag = "Untagged";
		}
		foreach (Collider2D col in colls)
		{
			col.isTrigger = true;
			col.tag = "Untagged";
		}
		// The kill is reported by name, as GunnerHealth does.
		GameObject.Find("SpawnManager").SendMessage("DeadEnemy");
		GameObject.Find("SpawnManager").SendMessage("ShooterKill");
		GameObject.Find("GameManager").SendMessage("enemyslain");
	}

	public void Stop()
    {
		// This sniper's own gun, under its turret; another sniper's keeps firing.
		GetComponentInChildren<Shootercopy>().Stop();
	}
}
