using UnityEngine;
using System.Collections;

public class Boss : MonoBehaviour {

	// Create Variables
	/* ---------------------------------------------------------------------------------*/
	// Get Components
	private Animator anim;
	private Transform target;
	private float distance;
	private Vector3 healthScale;
	private SpriteRenderer healthBar;
	public AudioClip ouchClip;
	private AudioClip explode;
	private GameObject explosion;
	private GameObject ui_healthBar;

	// Behavior 
	private float Speed = 3f;
	public bool walkingRight = true;
	private float dashForce = 1000f;
	private float lastHitTime;
	public bool going;
	public bool bossAttack1;
	public bool bossAttack2;
	public bool bossWalk;
	public bool bossIdle;
	public bool bossWait;
	public Material[] mat;
	public SpriteRenderer[] mats;
	private float attackTimer = 1.5f;
	public bool tSpawning;
	private Player player;
	private GameObject levelbackport;
	public bool flying;
	
	// Different Variables for later
	private bool triggerStop;
	private GameObject pl;
	private bool set;
	private Collider2D[] cols;
	private Collider2D[] colls;
	private GameObject newHealthbar;
	

	// Boss Health and Damages
	public float health = 1000f;
	private float swordDamageAmount = 25f;
	private float shotgunDamageAmount = 50f;
	private float bazookaDamageAmount = 100f;
	private float staffDamageAmount = 60f;
	private float watergunDamageAmount = 20f;
	private float boomerangDamageAmount = 20f;
	private float granadeDamageAmount = 150f;
	private float machinegunDamageAmount = 25f;
	private float swordBoomDamageAmount = 50f;
	private float staffBoomDamageAmount = 70f;
	private float repeatDamagePeriod = 1f;
	public int attackChecks = 1;
	private Transform exitDoor;

	// Change Color When Hit
	public Color[] colors = new Color[2] {Color.white, Color.red};
	private GameObject bar;
	public bool Attack1Hurt;
	public bool Attack2Hurt;
	private bool flashing;

	// Stop Flipping for AI
	private bool stopFlipping;

	// Tell Message To Run Once
	[HideInInspector]
	public bool deadmessage = true;
	/* ---------------------------------------------------------------------------------*/


	// Instantiate
	/* ---------------------------------------------------------------------------------*/
	void Start () {
		
		// Get Body Components
		anim = GetComponent<Animator>();
		// Requires exactly one object tagged Player that also carries a Player component;
		// otherwise Start throws and the boss never runs.
		target = GameObject.FindGameObjectWithTag("Player").transform;
		player = target.GetComponent<Player>();
		ui_healthBar = Resources.Load("HealthBars/BossSoldierBar") as GameObject;
		newHealthbar = Instantiate (ui_healthBar);
		newHealthbar.transform.position = transform.position;
		// Looks the bar up by its clone name, so a second boss bar in the scene could be found
		// instead of the one just made.
		healthBar = GameObject.Find ("BossSoldierBar(Clone)").GetComponentInChildren<SpriteRenderer> ();
		// The full-health scale is kept here; UpdateHealthBar multiplies it by health / 1000, so
		// 1000 health is a full bar.
		healthScale = healthBar.transform.localScale;
		explosion = Resources.Load("BossSoldier/BossSoldierExplosion") as GameObject;

		levelbackport = Resources.Load("BossSoldier/PunkBack") as GameObject;
		exitDoor = GameObject.Find ("ExitDoorSpawn").transform;
		// Needs at least seven sprite renderers among the children; fewer throws an index error
		// here, and any past the seventh never flash or turn red.
		mats = GetComponentsInChildren<SpriteRenderer> ();
		mat = new Material[7];
		// Reading .material gives each renderer its own material instance, so tinting these never
		// touches the shared asset.
		mat [0] = mats [0].material;
		mat [1] = mats [1].material;
		mat [2] = mats [2].material;
		mat [3] = mats [3].material;
		mat [4] = mats [4].material;
		mat [5] = mats [5].material;
		mat [6] = mats [6].material;
		cols = GetComponentsInChildren<Collider2D> ();
		colls = GetComponents<Collider2D> ();

		// But First, Spawn Animation
		explode = Resources.Load("SharedSounds/DeathExplosion") as AudioClip;
		bar = GameObject.Find ("BossSoldierBar(Clone)");
		// Everything in Update and FixedUpdate stays locked until the spawn animation calls
		// SpawnStop.
		tSpawning = true;
		anim.SetTrigger ("tSpawn");
	}
	/* ---------------------------------------------------------------------------------*/



	void Update () {
		
		// If His Spawn Animation Is Happening
		if (tSpawning) {
			
			// Disable Movement From Player
			GameObject.Find ("CF-Complete-Physics-Platformer").GetComponent<TouchController> ().b = true;
			// Both flags are set again every frame while spawning, so player input stays held off
			// for the whole intro.
			GameObject.Find ("CF-Complete-Physics-Platformer").GetComponent<TouchController> ().a = true;
			bar.SetActive (false);
		}

		// If Boss Is No Longer Spawning
		if (!tSpawning) {

			// If Health Is Below 5, Then Start DIE Function
			if (health < 5f) {
				// This branch keeps running every frame after death, so progress is reported and
				// DIE is called again each frame; only the two messages below are guarded.
				Social.ReportProgress ("ACHIEVEMENT_ID", 100.0f, (bool success) => {
				});
				// Health is forced to 0 so the movement checks, which need health above 5, stay
				// shut off; the bar is redrawn empty.
				health = 0f;
				UpdateHealthBar ();
				DIE ();
				stopFlipping = true;

				// Send Message To Spawn Manager Slain And Send Message To Game Manager To Increase Wave Count For Attack Speed Purposes
				if (deadmessage) {
					GameObject.Find ("SpawnManager").SendMessage ("bosskill");
					GameObject.Find ("GameManager").SendMessage ("enemyslain");
					deadmessage = false;
				}
			}

			// Change Color If Health Is In This Range And The Boss Is Stored In Another Function
			if (health <= 650f && health > 250f && !flashing) {
				StartCoroutine (Flash ());
			}

			// Another level of Gravity Disable To Make Sure He Doesn't Get Stuck On Lands He Jumped On
			if (!bossAttack1) {
				GetComponent<Rigidbody2D>().gravityScale = 1f;
			}

			// Set Attack Timer To 0 If It's Negative
			if (attackTimer < 0) {
				attackTimer = 0;
			}

			// If Too Close, Then Attack Timer Starts Going Down
			if (distance < 4f && attackTimer > 0) {
				attackTimer -= Time.deltaTime;
			}

			// Loop Through The Attacks
			if (attackChecks > 5) {
				attackChecks = 1;
			}
			
			// If Health Is Still Above 5, Then Allow Him To Move Towards And Turn Around For Player
			distance = target.transform.position.x - transform.position.x;
			if (target.transform.position.x > transform.position.x && !walkingRight && !going && health > 5f && !stopFlipping) {
				Flip ();
				walkingRight = true;
			} else if (target.transform.position.x < transform.position.x && walkingRight && !going && health > 5f && !stopFlipping) {
				Flip ();
				walkingRight = false;
			}

			// If Distance Is Negative, Then Flip Distance Variable Positive
			if (distance < 0) {
				distance *= -1;
			}
		}
	}



	void FixedUpdate () {

		// If Boss Is Not Spawning and Health Is On Or Above 5
		if (!tSpawning && health >= 5f) {

			// If Boss Distance Is More Than 2.5 And If He's Not In Any Attack State
			if (distance > 2.5f) {
				// Walking needs the boss to face the player as well; while going is set Update
				// will not turn him, so he may stand still until the dash ends.
				if (target.transform.position.x > transform.position.x && walkingRight && !bossWait && !bossAttack1 && !bossAttack2) {
					GetComponent<Rigidbody2D>().velocity = new Vector2 (Speed, GetComponent<Rigidbody2D> ().velocity.y);
					bossWalk = true;
					anim.SetBool ("BossWalk", true);
					anim.SetBool ("BossIdle", false);
					bossIdle = false;
					bossWait = false;
					bossAttack1 = false;
					bossAttack2 = false;
				} else if (target.transform.position.x < transform.position.x && !walkingRight && !bossWait && !bossAttack1 && !bossAttack2) {
					GetComponent<Rigidbody2D>().velocity = new Vector2 (-Speed, GetComponent<Rigidbody2D> ().velocity.y);
					bossWalk = true;
					anim.SetBool ("BossWalk", true);
					anim.SetBool ("BossIdle", false);
					bossIdle = false;
					bossWait = false;
					bossAttack1 = false;
					bossAttack2 = false;
				}
			}

			// If Boss Is Too Close, Then Stop Him From Moving
			if (attackTimer > 0 && distance <= 2.5f && !bossAttack1 && !bossAttack2 && !bossWait) {
				bossWalk = false;
				bossIdle = true;
				anim.SetBool ("BossWalk", false);
				anim.SetBool ("BossIdle", true);
				bossWait = false;
				bossAttack1 = false;
				bossAttack2 = false;
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x * 0f, GetComponent<Rigidbody2D> ().velocity.y);
			}

			// Pound Attack While Attack Checks Are Between 1 - 3
			if (attackChecks == 1 || attackChecks == 2 || attackChecks == 3) {
				if (attackTimer == 0f) {
					going = false;
					anim.SetBool ("BossWalk", false);
					anim.SetBool ("BossIdle", false);
					bossWalk = false;
					bossIdle = false;
					bossWait = false;
					bossAttack1 = true;
					// triggerStop stops the trigger from firing every physics step; only Stop1,
					// Stop2 or Stop3 reset it, so an animation that never calls one stalls the
					// cycle.
					if (!triggerStop) {
						anim.SetTrigger ("tAttack1");
						triggerStop = true;
					}
					bossAttack2 = false;
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, GetComponent<Rigidbody2D> ().velocity.y);
					// Heavy gravity during the pound pulls him down fast; Update puts it back to 1
					// once bossAttack1 is cleared.
					GetComponent<Rigidbody2D> ().gravityScale = 10;
				}
			}

			// Dash Attack When He's Not Already Flying
			if (attackChecks == 4 && attackTimer == 0f && !bossWait && !flying) {
				anim.SetBool ("BossWalk", false);
				anim.SetBool ("BossIdle", false);
				bossWalk = false;
				bossIdle = false;
				bossWait = false;
				bossAttack1 = false;
				bossAttack2 = true;
				if (!triggerStop) {
					anim.SetTrigger ("tAttack2");
					triggerStop = true;
				}
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x * 0f, GetComponent<Rigidbody2D> ().velocity.y);
			}

			// Eye Beam
			if (attackChecks == 5 && attackTimer == 0f) {
				going = false;
				anim.SetBool ("BossWalk", false);
				anim.SetBool ("BossIdle", false);
				bossWalk = false;
				bossIdle = false;
				bossWait = true;
				// The beam locks facing until Stop3 runs, so the beam keeps its first direction.
				stopFlipping = true;
				if (!triggerStop) {
					anim.SetTrigger ("tAttack3");
					triggerStop = true;
				}
				bossAttack1 = false;
				bossAttack2 = false;
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x * 0f, GetComponent<Rigidbody2D> ().velocity.y);
			}
		}
	}



	// Create Flip Function to Change Scale. Also Move With Him.
	void Flip () {
		Vector3 theScale = transform.localScale;
		// The arm follow objects are told first, and the body is flipped only after they have been
		// updated.
		theScale.x *= -1;
		GameObject.Find ("BicepFollow").GetComponent<PunkArmFollowDamage> ().ScaleChange ();
		GameObject.Find ("ForearmFollow").GetComponent<PunkForearmFollowDamage> ().ScaleChange ();
		transform.localScale = theScale;
	}

	// DIE Function Triggers Death Animation Once When Health Is Below 5. Untag Colliders. Mute All Other Animations. Stop Movement.
	public void DIE () {
		PlayerPrefs.SetInt("PunkRoundDead", 1);
		// The set flag makes the trigger and untagging happen once, though DIE is called every
		// frame after death.
		if (!set) {
			anim.SetTrigger ("BossDeath");
			foreach (Collider2D c in cols) {
				// With the colliders untagged, other scripts that check tags stop treating the
				// boss as something that can be hit or that hurts.
				c.tag = "Untagged";
			}
			foreach (Collider2D c in colls) {
				c.tag = "Untagged";
			}

			set = true;
		}

		bossWalk = false;
		bossIdle = false;
		bossWait = false;
		bossAttack1 = false;
		bossAttack2 = false;
		anim.SetBool ("BossWalk", false);
		anim.SetBool ("BossIdle", false);
		GetComponent<Rigidbody2D> ().velocity = new Vector2(0f, 0f);
	}

	// Take Sword Damage And Stop The Flickr
	public void TakeSwordDamage(Transform Sword) 
	{
		// One hit per second is taken from any weapon, since all damage methods share lastHitTime;
		// hits below 5 health are ignored.
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			// Health can drop below zero here, as 150 from a grenade at 100 gives -50; Update then
			// clamps it to 0.
			lastHitTime = Time.time;
			health -= swordDamageAmount; 
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Take Sword Slam Damage And Stop The Flickr
	public void TakeSwordBoomDamage(Transform swordSlam) 
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			lastHitTime = Time.time;
			health -= swordBoomDamageAmount;
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Take Staff Slam Damage And Stop The Flickr
	public void TakeStaffBoomDamage(Transform staffSlam) 
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			lastHitTime = Time.time;
			health -= staffBoomDamageAmount;
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Take Shotgun Damage And Stop The Flickr
	public void TakeShotgunDamage(Transform shotgun) 
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			lastHitTime = Time.time;
			health -= shotgunDamageAmount;
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Take Bazooka Damage And Stop The Flickr
	public void TakeBazookaDamage(Transform bazooka) 
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			lastHitTime = Time.time; 
			health -= bazookaDamageAmount;
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Take Staff Damage And Stop The Flickr
	public void TakeStaffDamage(Transform staff) 
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			lastHitTime = Time.time;
			health -= staffDamageAmount; 
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Take Boomerang Damage And Stop The Flickr
	public void TakeBoomerangDamage(Transform boomerang) 
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			lastHitTime = Time.time;
			health -= boomerangDamageAmount; 
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Take Granade Damage And Stop The Flickr
	public void TakeGranadeDamage(Transform granade) 
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			lastHitTime = Time.time; 
			health -= granadeDamageAmount; 
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Take Watergun Damage And Stop The Flickr
	public void TakeWatergunDamage(Transform watergun) 
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			lastHitTime = Time.time;
			health -= watergunDamageAmount; 
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Take Machinegun Damage And Stop The Flickr
	public void TakeMachinegunDamage(Transform machinegun) 
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f) 
		{ 
			lastHitTime = Time.time; 
			health -= machinegunDamageAmount;
			UpdateHealthBar ();
			GetComponent<AudioSource> ().PlayOneShot (ouchClip);
			
			// If Health Is Low, Stop Color Switch And Stay Red
			if (health <= 250f) {
				Stay ();
			}
		}
	}

	// Flickr Color
	IEnumerator Flash() {
		flashing = true;
		mat [0].color = colors [0];
		mat [1].color = colors [0];
		mat [2].color = colors [0];
		mat [3].color = colors [0];
		mat [4].color = colors [0];
		mat [5].color = colors [0];
		mat [6].color = colors [0];
		// Two 0.1 s waits: white then red. flashing stays true meanwhile, so Update cannot start a
		// second copy.
		yield return new WaitForSeconds(0.1f);
		mat [0].color = colors [1];
		mat [1].color = colors [1];
		mat [2].color = colors [1];
		mat [3].color = colors [1];
		mat [4].color = colors [1];
		mat [5].color = colors [1];
		mat [6].color = colors [1];
		yield return new WaitForSeconds(0.1f);
		flashing = false;
	}

	// Stay at Red
	public void Stay() {
		mat [0].color = Color.red;
		mat [1].color = Color.red;
		mat [2].color = Color.red;
		mat [3].color = Color.red;
		mat [4].color = Color.red;
		mat [5].color = Color.red;
		mat [6].color = Color.red;
	}

	// Calculate Health Every Damage Taken
	public void UpdateHealthBar(){
		// Example: at 400 health the Lerp factor is 0.6, giving a colour 60% of the way to red,
		// and the bar is 40% wide. A hit past 0 draws a mirrored bar until the death redraws it at 0.
		healthBar.material.color = Color.Lerp(Color.green, Color.red, 1f - health * 0.001f);
		healthBar.transform.localScale = new Vector3 (healthScale.x * health * 0.001f, 1, 1);
	}

	// Pound1 Vars on Stop
	public void Stop1() {
		bossAttack1 = false;
		// Each Stop method resets the 1.5 s timer and moves to the next attack. Animation events
		// call them when the clip ends.
		attackTimer = 1.5f;
		attackChecks += 1;
		triggerStop = false;
	}

	// Dash Vars on Stop
	public void Stop2() {
		going = false;
		bossAttack2 = false;
		attackTimer = 1.5f;
		attackChecks += 1;
		triggerStop = false;
		stopFlipping = false;
	}
	
	// Beam Vars on Stop
	public void Stop3() {
		bossWait = false;
		attackTimer = 1.5f;
		attackChecks += 1;
		triggerStop = false;
		stopFlipping = false;
	}
	
	// Spawn Variables on Stop
	public void SpawnStop() {
		tSpawning = false;
		// Player.stop is cleared before Player.Stop() is called, so that order is kept.
		player.stop = false;
		player.Stop ();
		GameObject.Find ("CF-Complete-Physics-Platformer").GetComponent<TouchController> ().b = false;
		GameObject.Find ("CF-Complete-Physics-Platformer").GetComponent<TouchController> ().a = false;
		bar.SetActive (true);
	}

	// Fly At Player
	public void Fly() {
		// flying stays set until StopFlying, so no new dash can start in FixedUpdate during one.
		flying = true;
		if (target.transform.position.x < transform.position.x && !walkingRight && !going) {
			// Force is only added when the boss faces the player; if he faces away, flying is set
			// but no push happens.
			GetComponent<Rigidbody2D>().AddForce(new Vector2(-dashForce, 100));
			going = true;				
		} else if (target.transform.position.x > transform.position.x && walkingRight && !going) {
			GetComponent<Rigidbody2D>().AddForce(new Vector2(dashForce, 100));
			going = true;
		}
	}

	// Stop Flipping When Attacking
	public void StopFlipping() {
		stopFlipping = true;
	}

	// Stop Flying At Player
	public void StopFlying() {
		flying = false;
		GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x * 0f, GetComponent<Rigidbody2D>().velocity.y);
	}

	// Destroy Game Objects and Spawn Explosion
	public void Explode() {
		PlayerPrefs.SetInt ("Punk", 1);
		// Played at a point, so the sound outlives the boss's own AudioSource, destroyed below.
		AudioSource.PlayClipAtPoint (explode, transform.position);
		// Destroy runs at the end of the frame, so transform.position below still reads the boss
		// position.
		Destroy (gameObject);
		Destroy (GameObject.Find ("BicepFollow"));
		Destroy (GameObject.Find ("ForearmFollow"));
		Destroy (newHealthbar);
		GameObject boom;
		boom = Instantiate(explosion);
		boom.transform.position = transform.position;
		// The return portal appears at ExitDoorSpawn, which Start must have found in the scene.
		Instantiate(levelbackport, exitDoor.position, exitDoor.rotation);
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
