/*
 * Runs a boss enemy through a scripted intro, a looping series of teleport-and-attack poses,
 * projectile volleys, damage intake and a death sequence. Start finds scene objects by name and
 * loads prefabs and clips from Resources, so it must run before any other method here. Update
 * counts down three timers and, once initialTimer reaches zero, uses tick and the one–four flags
 * to pick a position and an Animator trigger. Only DIE is called from inside the class; Tick, the
 * Fire methods, the portal methods, Explode and the damage methods act only when invoked from
 * outside. Tick must follow each attack to re-arm teleport1 and advance the sequence.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using KGFUtils.Settings;
using UnityEngine.Advertisements;

public class SmudgieKingTeleport : MonoBehaviour 
{

	/// <summary>
	/// Seconds before the attack sequence may start. It also bounds the intro: Update only starts
	/// the intro while this is above 17, which is the first second after it starts at 18.
	/// </summary>
	public float initialTimer = 18;
	/// <summary>
	/// Cooldown in seconds that gates FirstTeleport and Teleport. Update clamps it to exactly 0, so
	/// the == 0 tests in those methods can pass.
	/// </summary>
	public float teleportTimer;
	/// <summary>
	/// Seconds left before Update removes a spawned portal. Each portal spawn sets it to 1.8.
	/// </summary>
	public float teleportDestroy;

	GameObject teleport;

	/// <summary>
	/// Step in the attack sequence. 0 is the intro, 1 to 10 pick a teleport in Update, and 11 wraps
	/// back to 1. Only Tick increments it.
	/// </summary>
	public int tick;

	public bool canTeleport = true;

	/// <summary>
	/// Starting health. It is reduced by one fixed amount per accepted hit. For example, 20 bazooka
	/// hits of 125 take it from 2500 to 0.
	/// </summary>
	public float health = 2500f;

	float swordDamageAmount = 25f;
	float swordBoomDamageAmount = 50f;
	float shotgunDamageAmount = 50f;
	float bazookaDamageAmount = 125f;
	float staffDamageAmount = 50f;
	float staffBoomDamageAmount = 60f;
	float watergunDamageAmount = 20f;
	float boomerangDamageAmount = 20f;
	float granadeDamageAmount = 150f;
	float machinegunDamageAmount = 25f;

	/// <summary>
	/// Minimum gap in seconds between accepted hits. It is shared by every damage method through
	/// lastHitTime.
	/// </summary>
	private float repeatDamagePeriod = 0.5f;		
	private Animator anim;					

	private float lastHitTime;

	public bool animating = false;

	private GameObject orient;
	private bool facingRight;

	private GameObject explosion;

	private GameObject ray;

	private GameObject destroyThis;

	private GameObject target;

	/// <summary>
	/// Allows one teleport per tick. Each TeleportN clears it after moving, and Tick or the end of
	/// the intro sets it again.
	/// </summary>
	public bool teleport1 = true;

	private Player player;

	AudioClip[] ouchClips;
	AudioClip kingShot;
	AudioClip bigShot;
	AudioClip zapShot;
	AudioClip dying;
	AudioClip port;

	GameObject kingBullet;
	GameObject kingBullet1;
	GameObject kingBullet2;
	GameObject kingBullet3;
	GameObject kingBullet4;
	GameObject kingBullet5;
	GameObject kingBullet6;
	GameObject kingBullet7;
	GameObject kingBullet8;
	GameObject kingBullet9;
	GameObject kingBullet10;
	GameObject kingBullet11;
	GameObject kingBullet12;
	GameObject kingBullet13;
	GameObject kingBullet14;

	Transform kingBulletSpawn;
	Transform kingBulletSpawn1;
	Transform kingBulletSpawn2;
	Transform kingBulletSpawn3;
	Transform kingBulletSpawn4;
	Transform kingBulletSpawn5;
	Transform kingBulletSpawn6;
	Transform kingBulletSpawn7;
	Transform kingBulletSpawn8;
	Transform kingBulletSpawn9;
	Transform kingBulletSpawn10;

	private bool IsDead = false;

	GameObject finish;

	Vector2 pScale;
	Vector2 nScale;

	/// <summary>
	/// Set to true by Teleport1, 2, 5 and 6 and to false by Teleport3 and 4. This class never reads
	/// it.
	/// </summary>
	[HideInInspector]
	public bool yes = false;

	KingFightSettings kS;
	GameObject kG;

	/// <summary>
	/// cols comes from GetComponentsInChildren, which also includes this object's own colliders, so
	/// it overlaps colls. DIE changes both sets.
	/// </summary>
	Collider2D[] cols;
	Collider2D[] colls;

	/// <summary>
	/// Mirrored into the Animator bools "1" to "4" every frame. Each TeleportN also requires its
	/// own flag to be true before it acts.
	/// </summary>
	public bool one = false;
	public bool two = false;
	public bool three = false;
	public bool four = false;

	GameObject newRay;

	// Use this for initialization
	void Start () 
	{
		// The scene must contain objects with these exact names. A missing one makes Find return
		// null, and the following GetComponent or .transform access throws.
		kG = GameObject.Find("KingBossSettings");
		kS = kG.GetComponent<KingFightSettings> ();

		target = GameObject.Find ("MrDoodle");

		anim = GetComponent<Animator>();

		player = target.GetComponent<Player>();

		orient = GameObject.Find ("KingOrient");

		teleport = Resources.Load("SmudgieKing/Teleport") as GameObject;

		finish = Resources.Load ("SmudgieKing/BossKilled") as GameObject;

		kingBulletSpawn = GameObject.Find("KingFireballSpawn").transform;
		kingBulletSpawn1 = GameObject.Find("KFS1").transform;
		kingBulletSpawn2 = GameObject.Find("KFS2").transform;
		kingBulletSpawn3 = GameObject.Find("KFS3").transform;
		kingBulletSpawn4 = GameObject.Find("KFS4").transform;
		kingBulletSpawn5 = GameObject.Find("KFS5").transform;
		kingBulletSpawn6 = GameObject.Find("KFS6").transform;
		kingBulletSpawn7 = GameObject.Find("KFS7").transform;
		kingBulletSpawn8 = GameObject.Find("KFS8").transform;
		kingBulletSpawn9 = GameObject.Find("KFS9").transform;
		kingBulletSpawn10 = GameObject.Find("KFS10").transform;

		kingBullet = Resources.Load("SmudgieKing/KingFireball") as GameObject;
		kingBullet1 = Resources.Load("SmudgieKing/KingFireball1") as GameObject;
		kingBullet2 = Resources.Load("SmudgieKing/KingFireball2") as GameObject;
		kingBullet3 = Resources.Load("SmudgieKing/KingFireball3") as GameObject;
		kingBullet4 = Resources.Load("SmudgieKing/KingFireball4") as GameObject;
		kingBullet5 = Resources.Load("SmudgieKing/KingFireball5") as GameObject;
		kingBullet6 = Resources.Load("SmudgieKing/KingFireball6") as GameObject;
		kingBullet7 = Resources.Load("SmudgieKing/KingFireball7") as GameObject;
		kingBullet8 = Resources.Load("SmudgieKing/KingFireball8") as GameObject;
		kingBullet9 = Resources.Load("SmudgieKing/KingFireball9") as GameObject;
		kingBullet10 = Resources.Load("SmudgieKing/KingFireball10") as GameObject;
		kingBullet11 = Resources.Load("SmudgieKing/KingFireball11") as GameObject;
		kingBullet12 = Resources.Load("SmudgieKing/KingFireball12") as GameObject;
		kingBullet13 = Resources.Load("SmudgieKing/KingFireball13") as GameObject;
		kingBullet14 = Resources.Load ("SmudgieKing/Sparks") as GameObject;

		cols = GetComponentsInChildren<Collider2D>();
		colls = GetComponents<Collider2D>();

		explosion = Resources.Load("SmudgieKing/KingExplosion") as GameObject;

		ray = Resources.Load("SmudgieKing/KingRay") as GameObject;

		kingShot = Resources.Load("SmudgieKing/Sounds/Spell") as AudioClip;
		bigShot = Resources.Load ("SmudgieKing/Sounds/Big Spell") as AudioClip;
		zapShot = Resources.Load ("SmudgieKing/Sounds/Click") as AudioClip;
		dying = Resources.Load("SmudgieKing/Sounds/Dying") as AudioClip;
		port = Resources.Load("SmudgieKing/Sounds/Port") as AudioClip;
		ouchClips = new AudioClip[] 
		{
			Resources.Load("SmudgieKing/Sounds/Growl1") as AudioClip,
			Resources.Load("SmudgieKing/Sounds/Growl2") as AudioClip,
			Resources.Load("SmudgieKing/Sounds/Growl3") as AudioClip
		};
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Pushes the flags to the Animator at the start of the frame. Flags changed later in this
		// Update reach the Animator on the next frame.
		anim.SetBool("1", one);
		anim.SetBool("2", two);
		anim.SetBool("3", three);
		anim.SetBool("4", four);

		// Every damage amount is a multiple of 5 and health starts at 2500, so health stays a
		// multiple of 5 and "below 5" means 0 or less. The !IsDead test makes DIE run only once.
		// For example, health 20 minus a 20-point watergun hit gives 0, which calls DIE.
		if(health >= 5f)
		{
			IsDead = false;
		}

		else if(health < 5f && !IsDead)
		{
			health = 0;

			IsDead = true;

			DIE();
		}

		// Clamping and the zero check run before this frame's decrement. A countdown that dips
		// below zero is therefore set to 0 and acted on in the next frame.
		if(teleportDestroy < 0)
		{
			teleportDestroy = 0;
		}

		if(teleportDestroy == 0)
		{
			// "Teleport(Clone)" is the name Unity gives instances of the Teleport prefab. Find
			// returns at most one object, so only one portal is removed per frame. This runs on
			// every frame where teleportDestroy is 0.
			Destroy(GameObject.Find("Teleport(Clone)"));
		}

		// The animating flag stops the intro coroutine from being started again during the first
		// second.
		if(tick == 0 && !animating && initialTimer > 17)
		{
			AnimationStart();
		}

		if(initialTimer > 0)
		{
			initialTimer -= Time.deltaTime;
		}

		if(initialTimer < 0)
		{
			initialTimer = 0;
		}

		if(teleportTimer > 0)
		{
			teleportTimer -= Time.deltaTime;
		}

		if(teleportTimer < 0)
		{
			teleportTimer = 0;
		}

		if(teleportDestroy > 0)
		{
			teleportDestroy -= Time.deltaTime;
		}

		// Each branch calls its TeleportN before setting the flags, and TeleportN checks the flag
		// value from the previous frame. On the first frame of tick 1 at startup, one is still
		// false, so Teleport1 does nothing and only sets one. On the next frame Teleport1 runs and
		// clears teleport1, which stops the chain until Tick is called.
		if(initialTimer == 0)
		{
			if(tick == 1 && teleport1 && !IsDead)
			{
				Teleport1();
				one = true;
				two = false;
				three = false;
				four = false;
			}

			else if(tick == 2 && teleport1 && !IsDead)
			{
				Teleport2();
				one = false;
				two = true;
				three = false;
				four = false;
			}

			else if(tick == 3 && teleport1 && !IsDead)
			{
				Teleport3();
				one = true;
				two = false;
				three = false;
				four = false;
			}

			else if(tick == 4 && teleport1 && !IsDead)
			{
				Teleport4();
				one = false;
				two = true;
				three = false;
				four = false;
			}

			else if(tick == 5 && teleport1 && !IsDead)
			{
				Teleport5();
				one = false;
				two = false;
				three = true;
				four = false;
			}

			else if(tick == 6 && teleport1 && !IsDead)
			{
				Teleport1();
				one = true;
				two = false;
				three = false;
				four = false;
			}

			else if(tick == 7 && teleport1 && !IsDead)
			{
				Teleport2();
				one = false;
				two = true;
				three = false;
				four = false;
			}

			else if(tick == 8 && teleport1 && !IsDead)
			{
				Teleport3();
				one = true;
				two = false;
				three = false;
				four = false;
			}

			else if(tick == 9 && teleport1 && !IsDead)
			{
				Teleport4();
				one = false;
				two = true;
				three = false;
				four = false;
			}

			else if(tick == 10 && teleport1 && !IsDead)
			{
				// The final pose before the wrap. It sets four, which Teleport6 requires.
				Teleport6();
				one = false;
				two = false;
				three = false;
				four = true;
			}

			else if(tick == 11 && teleport1 && !IsDead)
			{
				// Resets to 1 so the sequence loops. Coming from tick 10, one is false at this
				// point, so the actual Teleport1 happens one frame later through the tick == 1
				// branch.
				tick = 1;
				Teleport1();
				one = true;
				two = false;
				three = false;
				four = false;
			}
		}
	}

	/// <summary>
	/// Sets both TouchController flags to true for the length of the intro. DoAnimation sets them
	/// back to false.
	/// </summary>
	void AnimationStart()
	{
		StartCoroutine(DoAnimation());
		animating = true;

		GameObject.Find("CF-Complete-Physics-Platformer").GetComponent<TouchController>().b = true;
		GameObject.Find("CF-Complete-Physics-Platformer").GetComponent<TouchController>().a = true;

	}

	/// <summary>
	/// Runs synchronously until the yield, so the PositiveScale call happens inside the
	/// StartCoroutine call.
	/// </summary>
	IEnumerator DoAnimation()
	{


		PositiveScale();

		// After 25 seconds this re-enables the Player component, releases its stop state, and
		// re-arms teleport1 so the first Tick can lead to a teleport.
		yield return new WaitForSeconds(25);

		animating = false;

		player.enabled = true;

		GameObject.Find("CF-Complete-Physics-Platformer").GetComponent<TouchController>().b = false;
		GameObject.Find("CF-Complete-Physics-Platformer").GetComponent<TouchController>().a = false;

		player.stop = false;

		player.Stop();

		teleport1 = true;


			
	}

	/// <summary>
	/// Teleport1 to Teleport6 place the boss relative to KingOrient. 1 is at (-5,+3), 2 at (-5,-3),
	/// 3 at (+5,+3), 4 at (+5,-3), and 5 and 6 are at the orient point itself. Each fires one
	/// Animator attack trigger.
	/// </summary>
	void Teleport1()
	{
		if(!IsDead && teleport1 && one)
		{
			yes = true;
			PositiveScale ();
			// The two-argument Vector3 constructor sets z to 0.
			transform.position = new Vector3(orient.transform.position.x - 5f, orient.transform.position.y + 3f);
			anim.SetTrigger("Attack1");
			teleport1 = false;
		}
	}

	void Teleport2()
	{
		if(!IsDead && teleport1 && two)
		{
			yes = true;
			PositiveScale ();
			transform.position = new Vector3(orient.transform.position.x - 5f, orient.transform.position.y - 3f);
			anim.SetTrigger("Attack2");
			teleport1 = false;
		}
	}

	void Teleport3()
	{
		if(!IsDead && teleport1 && one)
		{
			yes = false;
			NegativeScale ();
			transform.position = new Vector3(orient.transform.position.x + 5f, orient.transform.position.y + 3f);
			anim.SetTrigger("Attack1");
			teleport1 = false;
		}
	}

	void Teleport4()
	{
		if(!IsDead && teleport1 && two)
		{
			yes = false;
			transform.position = new Vector3(orient.transform.position.x + 5f, orient.transform.position.y - 3f);
			anim.SetTrigger("Attack2");
			teleport1 = false;
		}
	}

	/// <summary>
	/// NegativeScale toggles the sign each time it is called, so the facing is cumulative. Starting
	/// from x = 1, Teleport3 leaves -1, and a following Teleport5 returns it to 1.
	/// </summary>
	void Teleport5()
	{
		if(!IsDead && teleport1 && three)
		{
			yes = true;
			NegativeScale ();
			transform.position = new Vector3(orient.transform.position.x - 0f, orient.transform.position.y - 0f);
			anim.SetTrigger("Attack3");
			teleport1 = false;
		}
	}

	void Teleport6()
	{
		if(!IsDead && teleport1 && four)
		{
			yes = true;
			NegativeScale ();
			transform.position = new Vector3(orient.transform.position.x - 0f, orient.transform.position.y - 0f);
			anim.SetTrigger("Attack4");
			teleport1 = false;
		}
	}

	/// <summary>
	/// Spawns three fireballs at the main, 9 and 10 spawn points, copying both position and
	/// rotation from each point. kingObject is set and FireShoot is called before the position is
	/// applied.
	/// </summary>
	public void Fire()
	{
		if(!IsDead)
		{
			GetComponent<AudioSource>().PlayOneShot(kingShot);
			GameObject shot = Instantiate(kingBullet);
			FireballController ball = shot.GetComponent<FireballController>();
			ball.kingObject = this.gameObject; 
			ball.FireShoot();
			shot.transform.position = kingBulletSpawn.position;
			shot.transform.rotation = kingBulletSpawn.rotation;

			GameObject shot9 = Instantiate(kingBullet9);
			FireballController9 ball9 = shot9.GetComponent<FireballController9>();
			ball9.kingObject = this.gameObject; 
			ball9.FireShoot();
			shot9.transform.position = kingBulletSpawn9.position;
			shot9.transform.rotation = kingBulletSpawn9.rotation;

			GameObject shot10 = Instantiate(kingBullet10);
			FireballController10 ball10 = shot10.GetComponent<FireballController10>();
			ball10.kingObject = this.gameObject; 
			ball10.FireShoot();
			shot10.transform.position = kingBulletSpawn10.position;
			shot10.transform.rotation = kingBulletSpawn10.rotation;

		}
	}

	/// <summary>
	/// Spawns eight projectiles from prefabs 1 to 8 and places each at the spawn point with the
	/// same index. Rotation is left as the prefab's own.
	/// </summary>
	public void Fire2()
	{
		if(!IsDead)
		{
			GetComponent<AudioSource>().PlayOneShot(bigShot);
			GameObject shot1 = Instantiate(kingBullet1);
			FireballControllerFinal ball = shot1.GetComponent<FireballControllerFinal>();
			ball.kingObject = this.gameObject;
			ball.FireShoot();

			GameObject shot2 = Instantiate(kingBullet2);
			FireballController2 ball2 = shot2.GetComponent<FireballController2>();
			ball2.kingObject = this.gameObject;
			ball2.FireShoot();

			GameObject shot3 = Instantiate(kingBullet3);
			FireballController3 ball3 = shot3.GetComponent<FireballController3>();
			ball3.FireShoot();

			GameObject shot4 = Instantiate(kingBullet4);
			FireballController4 ball4 = shot4.GetComponent<FireballController4>();
			ball4.FireShoot();

			GameObject shot5 = Instantiate(kingBullet5);
			FireballController5 ball5 = shot5.GetComponent<FireballController5>();
			ball5.kingObject = this.gameObject;
			ball5.FireShoot();

			GameObject shot6 = Instantiate(kingBullet6);
			FireballController6 ball6 = shot6.GetComponent<FireballController6>();
			ball6.kingObject = this.gameObject;
			ball6.FireShoot();

			GameObject shot7 = Instantiate(kingBullet7);
			FireballController7 ball7 = shot7.GetComponent<FireballController7>();
			ball7.kingObject = this.gameObject;
			ball7.FireShoot();

			GameObject shot8 = Instantiate(kingBullet8);
			FireballController8 ball8 = shot8.GetComponent<FireballController8>();
			ball8.kingObject = this.gameObject;
			ball8.FireShoot();
			

			// Positions are applied only after all eight FireShoot calls have run.
			shot1.transform.position = kingBulletSpawn1.position;
			shot2.transform.position = kingBulletSpawn2.position;
			shot3.transform.position = kingBulletSpawn3.position;
			shot4.transform.position = kingBulletSpawn4.position;
			shot5.transform.position = kingBulletSpawn5.position;
			shot6.transform.position = kingBulletSpawn6.position;
			shot7.transform.position = kingBulletSpawn7.position;
			shot8.transform.position = kingBulletSpawn8.position;

		}
	}

	/// <summary>
	/// The sparks have no controller here. They are only placed at the main spawn point.
	/// </summary>
	public void Fire3()
	{
		if(!IsDead)
		{
			GetComponent<AudioSource>().PlayOneShot(zapShot);
			GameObject shot = Instantiate(kingBullet14);
			shot.transform.position = kingBulletSpawn.position;
		}
	}

	/// <summary>
	/// Uses the same three spawn points as Fire, but with prefabs 11 to 13 and without copying
	/// rotation.
	/// </summary>
	public void Fire4()
	{
		if(!IsDead)
		{
			GetComponent<AudioSource>().PlayOneShot(kingShot);
			GameObject shot11 = Instantiate(kingBullet11);
			FireballController11 ball11 = shot11.GetComponent<FireballController11>();
			ball11.kingObject = this.gameObject; 
			ball11.FireShoot();
			shot11.transform.position = kingBulletSpawn.position;

			GameObject shot12 = Instantiate(kingBullet12);
			FireballController12 ball12 = shot12.GetComponent<FireballController12>();
			ball12.kingObject = this.gameObject; 
			ball12.FireShoot();
			shot12.transform.position = kingBulletSpawn9.position;

			GameObject shot13 = Instantiate(kingBullet13);
			FireballController13 ball13 = shot13.GetComponent<FireballController13>();
			ball13.kingObject = this.gameObject; 
			ball13.FireShoot();
			shot13.transform.position = kingBulletSpawn10.position;

		}
	}
	

	/// <summary>
	/// Each damage method follows the same pattern. A hit is ignored if less than 0.5 s has passed
	/// since the last accepted hit of any weapon, or if the boss is dead. The Transform argument is
	/// not used.
	/// </summary>
	public void TakeSwordDamage(Transform Sword)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	
			
			health -= swordDamageAmount;

			// The int overload of Random.Range excludes the maximum, so this picks index 0, 1 or
			// 2.
			int random = Random.Range(0, ouchClips.Length);

			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);

		}
	}

	public void TakeSwordBoomDamage(Transform swordSlam)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	
			
			health -= swordBoomDamageAmount;

			int random = Random.Range(0, ouchClips.Length);
			
			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);

		}
	}

	public void TakeStaffBoomDamage(Transform staffSlam)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	
			
			health -= staffBoomDamageAmount;

			int random = Random.Range(0, ouchClips.Length);
			
			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);
		}
	}

	public void TakeShotgunDamage(Transform shotgun)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	

			health -= shotgunDamageAmount;
			
			int random = Random.Range(0, ouchClips.Length);
			
			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);
		}
	}

	public void TakeBazookaDamage(Transform bazooka)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	

			health -= bazookaDamageAmount;
			
			int random = Random.Range(0, ouchClips.Length);
			
			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);
		}
	}

	public void TakeStaffDamage(Transform staff)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	

			health -= staffDamageAmount;
			
			int random = Random.Range(0, ouchClips.Length);
			
			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);
		}
	}

	public void TakeBoomerangDamage(Transform boomerang)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	

			health -= boomerangDamageAmount;
			
			int random = Random.Range(0, ouchClips.Length);
			
			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);
		}
	}

	public void TakeGranadeDamage(Transform granade)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	

			health -= granadeDamageAmount;
			
			int random = Random.Range(0, ouchClips.Length);
			
			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);
		}
	}

	public void TakeWatergunDamage(Transform watergun)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	

			health -= watergunDamageAmount;
			
			int random = Random.Range(0, ouchClips.Length);
			
			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);
		}
	}

	public void TakeMachinegunDamage(Transform machinegun)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod && !IsDead)
		{
			lastHitTime = Time.time;	

			health -= machinegunDamageAmount;
			
			int random = Random.Range(0, ouchClips.Length);
			
			GetComponent<AudioSource> ().PlayOneShot (ouchClips[random]);
		}
	}
	
	/// <summary>
	/// Called from Update once health drops below 5. It writes the PlayerPrefs key "King", clears
	/// all pose flags and teleport1 so no further teleports run, and turns every collider into an
	/// untagged trigger. It then spawns the ray 4 units below the boss.
	/// </summary>
	public void DIE()
	{
		PlayerPrefs.SetInt("King", 1);
		

		anim.SetTrigger("Death");
		one = false;
		two = false;
		three = false;
		four = false;
		teleport1 = false;

		foreach(Collider2D c in cols)
		{
			c.isTrigger = true;
			c.tag = "Untagged";
		}
		foreach(Collider2D c in colls)
		{
			c.isTrigger = true;
			c.tag = "Untagged";
		}

		// Kept in newRay so that Explode can destroy it.
		newRay = Instantiate(ray);

		newRay.transform.position = new Vector3(transform.position.x, transform.position.y - 4f);

		GetComponent<AudioSource> ().PlayOneShot (dying);
	}
	
	/// <summary>
	/// Removes the boss. It notifies ScoreManager, spawns the explosion at the boss's position,
	/// places the credits object at CreditsSpawn with z set to 0, and destroys the ray and this
	/// object.
	/// </summary>
	public void Explode()
	{
		GameObject.Find("SpawnManager").GetComponent<ScoreManager>().kingbosskill();

		GameObject boom = Instantiate(explosion);

		GameObject credits = Instantiate (finish);
		
		credits.transform.position = new Vector3 (GameObject.Find ("CreditsSpawn").transform.position.x, GameObject.Find ("CreditsSpawn").transform.position.y);
		
		boom.transform.position = transform.position;

		Destroy (newRay);

		Destroy (this.gameObject);


	}

	/// <summary>
	/// Spawns a portal 4.7 units above the boss. The portal is removed 1.8 s later by Update, and
	/// further portals are blocked for 0.5 s.
	/// </summary>
	public void FirstTeleport()
	{
		if(teleportTimer == 0 && !IsDead)
		{
			GameObject portal = Instantiate(teleport);
			portal.transform.position = new Vector3(transform.position.x, transform.position.y + 4.7f);
			
			GetComponent<AudioSource>().PlayOneShot(port);
			
			teleportDestroy = 1.8f;
			teleportTimer = 0.5f;
		}
	}

	/// <summary>
	/// Same as FirstTeleport, except that the portal is placed at the boss's own position.
	/// </summary>
	public void Teleport()
	{
		if(teleportTimer == 0 && !IsDead)
		{
			GameObject portal = Instantiate(teleport);
			portal.transform.position = new Vector3(transform.position.x, transform.position.y);
			
			GetComponent<AudioSource>().PlayOneShot(port);
			
			teleportDestroy = 1.8f;
			teleportTimer = 0.5f;
		}
	}
	/// <summary>
	/// Advances the sequence. Update acts on the new tick during its next frame in which
	/// initialTimer is 0.
	/// </summary>
	public void Tick()
	{
		teleport1 = true;
		tick++;
	}

	public void PositiveScale()
	{
		
		pScale = transform.localScale;
		pScale.x *= 1;
		transform.localScale = pScale;

	}

	/// <summary>
	/// Forwards the call to the KingFightSettings component found in Start.
	/// </summary>
	public void Credits2()
	{
		kS.Fuck ();
	}


	/// <summary>
	/// Works on a copy of localScale, because Transform.localScale returns a struct.
	/// </summary>
	public void NegativeScale()
	{

		
		nScale = transform.localScale;
		nScale.x *= -1;
		transform.localScale = nScale;

	}
}
