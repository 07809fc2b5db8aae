/*
 * Tracks a gunner enemy's health, applies per-weapon damage, and runs its death, loot drop and
 * cleanup. Start caches prefabs, hurt clips, particle effects, colliders and the ScoreManager on
 * the "SpawnManager" object, so it must run before any Take*Damage call uses ouchClips or
 * particles. Outside code calls the Take*Damage methods, which lower health and, for most weapons,
 * open a short hit window that blocks further damage. Update counts the timers down, swaps the
 * physics layer while hit, and calls Die once health drops below 5. After death it ignores
 * collisions with "Remove"-tagged objects until a two-second timer runs out and the object is
 * destroyed.
 */
using UnityEngine;

public class GunnerHealth : MonoBehaviour {

	/// <summary>
	/// Three hurt clips; each damage call plays one picked at random.
	/// </summary>
	private AudioClip[] ouchClips;
	/// <summary>
	/// Hurt effects by index: 0 is used by melee, 1 by rocket, staff and grenade, and 2 by
	/// boomerang.
	/// </summary>
	private GameObject[] particles;

	private Component spawnedEnemy;

	/// <summary>
	/// Set only in Die; it stops Update from calling Die a second time and starts the post-death
	/// cleanup.
	/// </summary>
	private bool IsDead;
	/// <summary>
	/// Die sets this to 2 seconds. Update counts it down and clamps it to exactly 0, and the object
	/// is destroyed when it is 0 while dead.
	/// </summary>
	private float dieTimer;
	private float lastHitTime;

	private Vector3 healthScale;

	private Animator anim;

	/// <summary>
	/// Starts at 40, and anything below 5 counts as dead. One shotgun hit leaves -10 and kills.
	/// Machinegun hits take it to 30, 20, 10, then 0, so the fourth hit kills.
	/// </summary>
	[HideInInspector] public float health = 40f;
	/// <summary>
	/// Amounts subtracted from health by the matching Take*Damage methods.
	/// </summary>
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
	/// While true, the guarded damage methods ignore new hits and Update puts the object on layer
	/// 31.
	/// </summary>
	[HideInInspector] public bool hit;
	/// <summary>
	/// Set by the boomerang for 3 seconds; Update clears it once rangedTimer has settled at 0.
	/// </summary>
	[HideInInspector] public bool ranged;

	[HideInInspector] public float rangedTimer;
	[HideInInspector] public float hitTimer;

	/// <summary>
	/// Bounds for the random torque Die applies so the body spins as it falls.
	/// </summary>
	private float deathSpinMin = -100f;
	private float deathSpinMax = 100f;

	private GameObject healthPack;
	private GameObject ammo;
	private GameObject poof;

	/// <summary>
	/// Multiplier popup prefabs, spawned on death when ScoreManager's matching flag is set.
	/// </summary>
	private GameObject x2;
	private GameObject x3;
	private GameObject x4;
	private GameObject x5;
	private GameObject x6;
	private GameObject x7;
	private GameObject x8;
	private GameObject x9;
	private GameObject x10;

	private GameObject sMGO;
	private ScoreManager sM;

	/// <summary>
	/// cols comes from GetComponentsInChildren, which includes this object's own colliders, so
	/// every entry in colls also appears in cols.
	/// </summary>
	private Collider2D[] cols;
	private Collider2D[] colls;

	public GameObject[] b;

	// Use this for initialization
	void Start () {

		healthPack = Resources.Load("Loot Stuff/HealthPack") as GameObject;
		ammo = Resources.Load("Loot Stuff/AmmoPack") as GameObject;
		poof = Resources.Load("Poof") as GameObject;

		x2 = Resources.Load("Multipliers/X 2") as GameObject;
		x3 = Resources.Load("Multipliers/X 3") as GameObject;
		x4 = Resources.Load("Multipliers/X 4") as GameObject;
		x5 = Resources.Load("Multipliers/X 5") as GameObject;
		x6 = Resources.Load("Multipliers/X 6") as GameObject;
		x7 = Resources.Load("Multipliers/X 7") as GameObject;
		x8 = Resources.Load("Multipliers/X 8") as GameObject;
		x9 = Resources.Load("Multipliers/X 9") as GameObject;
		x10 = Resources.Load("Multipliers/X 10") as GameObject;

		// Throws in the next line if no active object named "SpawnManager" exists.
		sMGO = GameObject.Find("SpawnManager");
		sM = sMGO.GetComponent<ScoreManager>();

		anim = GetComponent<Animator>();

		cols = GetComponentsInChildren<Collider2D>();
		colls = GetComponents<Collider2D>();

		ouchClips = new AudioClip[]{
			Resources.Load("Goon/Sounds/GoonHurt1") as AudioClip, 
			Resources.Load("Goon/Sounds/GoonHurt2") as AudioClip,
			Resources.Load("Goon/Sounds/GoonHurt3") as AudioClip
		};

		particles = new GameObject[]{
			Resources.Load("HurtAnim/Flash") as GameObject,
			Resources.Load("HurtAnim/FireBurn") as GameObject,
			Resources.Load("HurtAnim/Stunned") as GameObject
		};
	
	}
	
	// Update is called once per frame
	void Update () {

		// Count down, then clamp. Clamping to exactly 0 is what lets the dieTimer == 0 test
		// further down succeed.
		if (dieTimer > 0) {
			dieTimer -= Time.deltaTime;
		}

		if (dieTimer < 0) {
			dieTimer = 0;
		}

		if (rangedTimer > 0) {
			rangedTimer -= Time.deltaTime;
		}

		// This check runs before the clamp, so the flag clears one frame late. With rangedTimer at
		// 0.01 and deltaTime 0.016, it becomes -0.006, fails == 0, and is clamped. On the next
		// frame it equals 0 and ranged turns false.
		if (rangedTimer == 0) {
			ranged = false;
		}

		if (rangedTimer < 0) {
			rangedTimer = 0;
		}

		if (hitTimer > 0) {
			hitTimer -= Time.deltaTime;
		}

		// Same ordering as rangedTimer: hit clears on the frame after hitTimer is clamped to 0.
		if (hitTimer == 0) {
			hit = false;
		}

		if (hitTimer < 0) {
			hitTimer = 0;
		}

		// Zeroes health and kills once; the IsDead guard keeps Die from running again while the
		// death timer counts down.
		if (health < 5 && !IsDead) {
			health = 0;
			Die();
		}

		// The layer follows the hit flag every frame, switching between 31 during the hit window
		// and 15 otherwise.
		if(hit) {
			gameObject.layer = 31;
		} else if(!hit) {
			gameObject.layer = 15;
		}
	
		if(IsDead){

			// Runs every frame while dead. For each collider it searches again for all
			// "Remove"-tagged objects and ignores collisions with the first ten found; any beyond
			// the tenth are not ignored.
			foreach(var col in cols){
				b = GameObject.FindGameObjectsWithTag("Remove");
				if(b.Length == 0)
				{
					
				}else{
					if(b[0] != null){
						var otherCollider = b[0].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 1 && b[1] != null){
						var otherCollider = b[1].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 2 && b[2] != null){
						var otherCollider = b[2].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 3 && b[3] != null){
						var otherCollider = b[3].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 4 && b[4] != null){
						var otherCollider = b[4].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 5 && b[5] != null){
						var otherCollider = b[5].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 6 && b[6] != null){
						var otherCollider = b[6].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 7 && b[7] != null){
						var otherCollider = b[7].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 8 && b[8] != null){
						var otherCollider = b[8].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 9 && b[9] != null){
						var otherCollider = b[9].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}	
				}
			}

			// Repeats the same ignoring for this object's own colliders.
			foreach(var col in colls){
				b = GameObject.FindGameObjectsWithTag("Remove");
				if(b.Length == 0)
				{
					
				}else{
					if(b[0] != null){
						var otherCollider = b[0].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 1 && b[1] != null){
						var otherCollider = b[1].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 2 && b[2] != null){
						var otherCollider = b[2].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 3 && b[3] != null){
						var otherCollider = b[3].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 4 && b[4] != null){
						var otherCollider = b[4].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 5 && b[5] != null){
						var otherCollider = b[5].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 6 && b[6] != null){
						var otherCollider = b[6].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 7 && b[7] != null){
						var otherCollider = b[7].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 8 && b[8] != null){
						var otherCollider = b[8].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}
					if(b.Length > 9 && b[9] != null){
						var otherCollider = b[9].GetComponent<Collider2D>();
						Physics2D.IgnoreCollision(col, otherCollider, true); 
					}	
				}
			}
			// Reached about two seconds after Die, since dieTimer only hits 0 after counting down
			// from 2.
			if(dieTimer == 0) {
				Destroy(gameObject);
			}
		}

		// Only a dead enemy spawns a popup. The else-if chain picks the lowest set flag, and each
		// X method clears its flag, so one flag is spent per frame. When several enemies are dead,
		// whichever Update runs first takes it.
		if (sM.x2 && IsDead) {
			X2();
		} else if (sM.x3 && IsDead) {
			X3();
		}  else if (sM.x4 && IsDead) {
			X4();
		}  else if (sM.x5 && IsDead) {
			X5();
		}  else if (sM.x6 && IsDead) {
			X6();
		}  else if (sM.x7 && IsDead) {
			X7();
		}  else if (sM.x8 && IsDead) {
			X8();
		}  else if (sM.x9 && IsDead) {
			X9();
		} else if (sM.x10 && IsDead) {
			X10();
		} 
	}

	/// <summary>
	/// Guarded by hit: sets a 0.5-second hit window, subtracts 100 (enough to kill from 40), and
	/// parents effect 1 to this enemy so it follows it.
	/// </summary>
	public void TakeRocketDamage(Transform missile) {
		if(!hit)
		{
			hit = true;
			hitTimer = 0.5f;
			health -= rocketDamage;

			GameObject ins = Instantiate(particles[1], transform.position, Quaternion.identity);
			ins.transform.parent = transform;

			int randSound = Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
		}
	}

	/// <summary>
	/// Same guarded pattern with no particle effect.
	/// </summary>
	public void TakeShotgunDamage(Transform spray) {
		if (!hit) {
			hit = true;
			hitTimer = 0.5f;
			health -= shotgunDamageAmount;

			int randSound = Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
		}
	}

	/// <summary>
	/// Guarded like the others; spawns effect 0 before subtracting damage.
	/// </summary>
	public void TakeMeleeDamage(Transform sword) {
		if(!hit) {
			hit = true;
			hitTimer = 0.5f;

			GameObject ins = Instantiate(particles[0], transform.position, Quaternion.identity);
			ins.transform.parent = transform;
			
			health -= swordDamageAmount;

			int randSound = Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
		}
	}
	public void TakeSwordBoomDamage(Transform swordSlam) {
		if (!hit) {
			hit = true;
			hitTimer = 0.5f;
			health -= swordBoomDamageAmount;
			
			int randSound = Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
		}
	}
	/// <summary>
	/// Not guarded by hit and does not set it, so every call subtracts 10 and spawns effect 2, even
	/// during another weapon's hit window. It also sets ranged for 3 seconds.
	/// </summary>
	public void TakeBoomerangDamage(Transform boomerang) {

		GameObject ins = Instantiate(particles[2], transform.position, Quaternion.identity);
		ins.transform.parent = transform;

		ranged = true;
		rangedTimer = 3;
		health -= boomerangDamageAmount;

		int randSound = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
	}
	public void TakeWatergunDamage(Transform water) {
		if(!hit){
			hit = true;
			hitTimer = 0.5f;
			health -= watergunDamageAmount;

			int randSound = Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
		}
	}
	/// <summary>
	/// Guarded; uses the same effect 1 as rocket and grenade.
	/// </summary>
	public void TakeStaffDamage(Transform fireball) {
		if (!hit) {
			hit = true;
			hitTimer = 0.5f;
			health -= staffDamageAmount;

			GameObject ins = Instantiate(particles[1], transform.position, Quaternion.identity);
			ins.transform.parent = transform;

			int randSound = Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
		}
	}
	public void TakeStaffBoomDamage(Transform staffSlam) {
		if(!hit){
			hit = true;
			hitTimer = 0.5f;
			health -= staffBoomDamageAmount;

			int randSound = Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
		}
	}
	/// <summary>
	/// Guarded; 125 damage kills in one hit from full health.
	/// </summary>
	public void TakeGranadeDamage(Transform granade) {
		if(!hit){
			hit = true;
			hitTimer = 0.5f;

			GameObject ins = Instantiate(particles[1], transform.position, Quaternion.identity);
			ins.transform.parent = transform;
			
			health -= granadeDamageAmount;
			
			int randSound = Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
		}
	}

	/// <summary>
	/// No hit guard, so every call subtracts 10. It also sets hit with a shorter 0.2-second window,
	/// which still blocks the guarded weapons for that time.
	/// </summary>
	public void TakeMachinegunDamage(Transform bullets) {
		hit = true;
		hitTimer = 0.2f;
		health -= machinegunDamageAmount;
		
		int randSound = Random.Range(0, ouchClips.Length);
		GetComponent<AudioSource>().PlayOneShot(ouchClips[randSound]);
	}

	////////////////////////////////////////////////////POINTS/////////////////////////////////////////////
	public void X2() {
		Instantiate(x2 , transform.position, transform.rotation);
		sM.x2 = false;
	}
	public void X3() {
		Instantiate(x3, transform.position, transform.rotation);
		sM.x3 = false;
	}
	public void X4() {
		Instantiate(x4, transform.position, transform.rotation);
		sM.x4 = false;
	}
	public void X5() {
		Instantiate(x5, transform.position, transform.rotation);
		sM.x5 = false;
	}
	public void X6() {
		Instantiate(x6, transform.position, transform.rotation);
		sM.x6 = false;
	}
	public void X7() {
		Instantiate(x7, transform.position, transform.rotation);
		sM.x7 = false;
	}
	public void X8() {
		Instantiate(x8, transform.position, transform.rotation);
		sM.x8 = false;
	}
	public void X9() {
		Instantiate(x9, transform.position, transform.rotation);
		sM.x9 = false;
	}
	public void X10() {
		Instantiate(x10, transform.position, transform.rotation);
		sM.x10 = false;
	}
	/// <summary>
	/// Random.Range with ints returns 0 to 99. Rolls 25 to 99 (75%) spawn only the poof, 16 to 24
	/// (9%) an ammo pack, and 0 to 15 (16%) a health pack. Each drop is placed at this x and y with
	/// z set to 0.
	/// </summary>
	public void Die() {
		int dropRoll = Random.Range(0, 100);
		if (dropRoll >= 25) {
			GameObject drop = Instantiate(poof);
			drop.transform.position = new Vector3(transform.position.x, transform.position.y);
		}
		if(dropRoll < 25 && dropRoll > 15){
			GameObject drop = Instantiate(ammo);
			drop.transform.position = new Vector3(transform.position.x, transform.position.y);
		}
		if(dropRoll <= 15){
			GameObject drop = Instantiate(healthPack);
			drop.transform.position = new Vector3(transform.position.x, transform.position.y);
		}
		// Moves every child sprite to the "Foreground" sorting layer so the falling body draws in
		// front.
		SpriteRenderer[] foregroundSprite = GetComponentsInChildren<SpriteRenderer>();
		foreach(var sprite in foregroundSprite){
			sprite.sortingLayerName = "Foreground";
		}
		dieTimer = 2f;

		anim.SetTrigger("Die");
		
		anim.SetBool("Idle", false);
		anim.SetBool("Walk", false);
		anim.SetBool("ShootG", false);
		anim.SetBool("HitBool", false);
		// Making the body non-kinematic lets physics move it, and the random torque spins it
		// during the two-second fall.
		IsDead = true;
		GetComponent<Rigidbody2D>().isKinematic = false;
		GetComponent<Rigidbody2D>().AddTorque(Random.Range(deathSpinMin, deathSpinMax));

		// Turning colliders into triggers and untagging their objects means the corpse no longer
		// blocks anything or matches tag searches for live enemies.
		foreach (var col in cols) {
			col.isTrigger = true;
			col.tag = "Untagged";
		}

		foreach (var col in colls) {
			col.isTrigger = true;
			col.tag = "Untagged";
		}

		// Tells the spawn and game managers about the kill by method name; these calls run only
		// once per enemy because Die does.
		GameObject.Find("SpawnManager").SendMessage("DeadEnemy");
		GameObject.Find("SpawnManager").SendMessage("ShooterKill");
		GameObject.Find("GameManager").SendMessage("enemyslain");
	}
	/// <summary>
	/// Forwards Stop to the Shootercopy component found on this object or its children.
	/// </summary>
	public void Stop() {
		GetComponentInChildren<Shootercopy>().Stop();
	}
}
