/*
 * Tracks the player's health and turns enemy hits into damage, knockback, a hurt sound and a
 * sprite flash. It also keeps the HUD's health, level and weapon icons in step. One instance lives
 * across scenes: Awake keeps the first copy, caches the HUD objects and hides the weapon and
 * warning icons. Start gathers the colliders, body materials and hurt clips that hit handling
 * needs, so both must run before any hit. OnCollisionEnter2D and GoonDamage decide whether a hit
 * counts and which side it came from, then call a Take…Damage method, which lowers health and
 * calls HealthChange to update the HUD and detect death. All damage paths share lastHitTime and
 * its 2.5 s cool-down, and ResetWeapons and levelup are separate public helpers for unequipping
 * and levelling.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using KGFUtils.Settings;

public partial class PlayerHealth : MonoBehaviour {
	
	/// <summary>
	/// Filled in Start from Resources: four male hurt clips here and three female ones in
	/// femaleOuchClips. The damage methods pick one at random according to the Character
	/// preference.
	/// </summary>
	AudioClip[] maleOuchClips;
	AudioClip[] femaleOuchClips;
	/// <summary>
	/// Current health, lowered only by the Take…Damage methods. Every hit path accepts a hit only
	/// while health is at least 5, and below 5 HealthChange puts the player in the dead state.
	/// </summary>
	public float health = 100.0f;
	/// <summary>
	/// HealthChange measures the icon bands against this; with 100 the display switches at above
	/// 66.67 and above 33.33.
	/// </summary>
	public float maxhealth = 100.0f;
	/// <summary>
	/// Seven materials copied in Start from the first seven child SpriteRenderers; Flash recolours
	/// exactly these.
	/// </summary>
	public Material[] mat;
	public SpriteRenderer[] mats;
	/// <summary>
	/// Set and cleared only by the Flash coroutine.
	/// </summary>
	public bool flashing = false;
	/// <summary>
	/// bH and dinoScript are looked up again on every PunkArm or Rex contact, from the objects
	/// named BossSoldier and DinoBoss.
	/// </summary>
	Boss bH;
	DinoScript dinoScript;
	GameObject boss;
	GameObject dino;
	
	/// <summary>
	/// Cool-down shared by every damage path: a hit counts only when Time.time is more than 2.5 s
	/// past lastHitTime. A hit at 10.0 s therefore blocks all others until after 12.5 s.
	/// </summary>
	float repeatDamagePeriod = 2.5f;
	/// <summary>
	/// Contact, goon, bullet and star hits cost 10, so a fresh 100 goes to 90.
	/// </summary>
	float damageAmount = 10.0f;
	float bossBodyDamageAmount = 10.0f;
	/// <summary>
	/// Attack1Hurt hits from the boss soldier or the dino cost this 15; Attack2Hurt hits cost
	/// bossPunchDamageAmount, 25.
	/// </summary>
	float bossDamageAmount = 15.0f;
	float bossPunchDamageAmount = 25.0f;
	/// <summary>
	/// Cost of a TakeKingDamage hit, 10, which comes with a slightly stronger push than a contact
	/// hit.
	/// </summary>
	float kingDamageAmount = 10.0f;
	float rocketDamageAmount = 25.0f;
	float fireball1DamageAmount = 10.0f;
	float fireball2DamageAmount = 20.0f;
	/// <summary>
	/// Flash picks between these by step parity: even steps are white, odd steps fully transparent.
	/// </summary>
	Color[] colors = new Color[]{Color.white, Color.clear};
	/// <summary>
	/// Flash runs for 1 s, switching colour every 0.05 s.
	/// </summary>
	float lengthOfTimeToFlash = 1.0f;
	float flashSpeed = 0.05f;
	/// <summary>
	/// Recomputed by HealthChange as health &gt;= maxhealth, so any hit that lands turns it false.
	/// </summary>
	public bool fullHealth = true;
	
	[HideInInspector]
	public Text healthpoints;
	[HideInInspector]
	public GameObject healthtext;
	[HideInInspector]
	public Text ammopoints;
	[HideInInspector]
	public GameObject ammotext;
	[HideInInspector]
	public GameObject healthOk;
	[HideInInspector]
	public GameObject healthBad;
	[HideInInspector]
	public GameObject healthAwful;
	[HideInInspector]
	public GameObject healthDead;
	[HideInInspector]
	public bool IsDead = false;
	[HideInInspector]
	public float ammo = 50.0f;
	[HideInInspector]
	public string Wammo = null;
	GameObject target;
	/// <summary>
	/// Time.time of the last accepted hit. It starts at 0, so a hit is accepted only once the game
	/// has run for more than 2.5 s.
	/// </summary>
	float lastHitTime = 0.0f;
	Animator anim;
	
	private static System.Action<bool> ahd;
	/// <summary>
	/// Set by the first PlayerHealth to wake; any later copy destroys its own GameObject in Awake.
	/// </summary>
	private static PlayerHealth instance;
	
	[HideInInspector]
	public GameObject lostgui;
	[HideInInspector]
    public Image launcher;
	[HideInInspector]
    public GameObject launcherGO;
	[HideInInspector]
    public Image sword;
	[HideInInspector]
    public GameObject swordGO;
	[HideInInspector]
    public Image shotgun;
	[HideInInspector]
    public GameObject shotgunGO;
	[HideInInspector]
    public Image staff;
	[HideInInspector]
    public GameObject staffGO;
	[HideInInspector]
    public Image watergun;
	[HideInInspector]
    public GameObject watergunGO;
	[HideInInspector]
    public Image boomerang;
	[HideInInspector]
    public GameObject boomerangGO;
	[HideInInspector]
    public Image granade;
	[HideInInspector]
    public GameObject granadeGO;
	[HideInInspector]
    public Image machinegun;
	[HideInInspector]
    public GameObject machinegunGO;	
	[HideInInspector]
    public Image ammoEmpty;
	[HideInInspector]
    public GameObject ammoEmptyGO;
	/// <summary>
	/// Components on this same object, fetched in Awake: Player supplies Vib500 and the weapon
	/// flags, and Pickup supplies the sword flag.
	/// </summary>
	Player player;
	Pickup pickup;
	public int swipes;
	[HideInInspector]
	public bool yes = false;
	[HideInInspector]
	public bool ding = false;
	[HideInInspector]
	public bool dong = false;
	/// <summary>
	/// Set to 0.35 s on every accepted hit, at the same moment invTimer gets the full 2.5 s
	/// cool-down.
	/// </summary>
	[HideInInspector]
	public float yesTimer = 0;
	float invTimer = 0;
	
	//--------------------------LEVELS--------------//
	//----------------------------------------------//
	public int level = 0;
	[HideInInspector]
	public Text levelPoints;
	[HideInInspector]
	public GameObject levelText;
	
	//---------------------------------------UNLOCK WEAPONS---------------//
	//--------------------------------------------------------------------//
	
	public GameObject theLauncher;
	[HideInInspector]
	public GameObject theSword;
	[HideInInspector]
	public GameObject theShotgun;
	[HideInInspector]
	public GameObject theStaff;
	[HideInInspector]
	public GameObject theWatergun;
	[HideInInspector]
	public GameObject theBoomerang;
	[HideInInspector]
	public GameObject theGranade;
	[HideInInspector]
	public GameObject theMachinegun;
	/// <summary>
	/// The goon GameObject that GoonDamage reads its position from; it has to be assigned before
	/// GoonDamage is called.
	/// </summary>
	[HideInInspector]
	public GameObject c;
	
	/// <summary>
	/// All Collider2D components on this object, gathered in Start. The Rex branch uses them to
	/// switch off collisions with the T-rex parts.
	/// </summary>
	public Collider2D[] colls;
	
	/// <summary>
	/// The surviving single instance; it stays null until the first Awake has run.
	/// </summary>
	public static PlayerHealth Instance
    {
        get { return instance; }
    }
	
	/// <summary>
	/// Keeps one PlayerHealth across scenes and caches its HUD references. A second copy, for
	/// example from reloading a scene that contains the player, destroys its whole GameObject and
	/// returns before any lookup. The first copy's cached references are therefore the only ones
	/// ever made.
	/// </summary>
	void Awake()
	
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
		else instance = this;
            
        // Only the first instance reaches this line, so only it survives scene loads.
        DontDestroyOnLoad(gameObject);
		
		anim = GetComponent<Animator>();
		
		player = GetComponent<Player>();
		
		pickup = GetComponent<Pickup>();
		
		// FindWithTag and Find return null when nothing matches, and the GetComponent call after
		// them would then throw. Every tagged and named HUD object must therefore exist and be
		// active when Awake runs.
		healthtext = GameObject.FindWithTag("HealthText");
		healthpoints = healthtext.GetComponent<Text>();
		
		ammotext = GameObject.FindWithTag("AmmoText");
		ammopoints = ammotext.GetComponent<Text>();

		levelText = GameObject.FindWithTag("LevelText");
		levelPoints = levelText.GetComponent<Text>();
		
        launcherGO = GameObject.Find ("launcher");
        launcher = launcherGO.GetComponent<Image>();
		
        swordGO = GameObject.Find ("sword");
        sword = swordGO.GetComponent<Image>();
		
        shotgunGO = GameObject.Find ("shotgun");
        shotgun = shotgunGO.GetComponent<Image>();
		
        staffGO = GameObject.Find ("staff");
        staff = staffGO.GetComponent<Image>();
		
        watergunGO = GameObject.Find ("watergun");
        watergun = watergunGO.GetComponent<Image>();
		
        boomerangGO = GameObject.Find ("boomerang");
        boomerang = boomerangGO.GetComponent<Image>();
		
        granadeGO = GameObject.Find ("granade");
        granade = granadeGO.GetComponent<Image>();
		
        machinegunGO = GameObject.Find ("machinegun");
        machinegun = machinegunGO.GetComponent<Image>();	
		
        ammoEmptyGO = GameObject.Find ("NoAmmo");
        ammoEmpty = ammoEmptyGO.GetComponent<Image>();
		
		// These four icons and GameOver are toggled as whole GameObjects with SetActive. The
		// weapon icons are handled differently: only their Image component is switched.
		healthOk = GameObject.Find ("HealthOK");
		healthBad = GameObject.Find ("HealthBad");
		healthAwful = GameObject.Find ("HealthAwful");
		healthDead = GameObject.Find ("HealthDead");
		
		lostgui = GameObject.Find("GameOver");
		
		//---------------Only activate at that stage------------------//
		//------------------------------------------------------------//
		launcher.enabled = false;
		sword.enabled = false;
		shotgun.enabled = false;
		staff.enabled = false;
		watergun.enabled = false;
		boomerang.enabled = false;
		granade.enabled = false;
		machinegun.enabled = false;
		// The hiding comes only after all the Find calls above, because Find skips inactive
		// objects. The health display starts on the OK icon.
		healthBad.SetActive(false);
		healthAwful.SetActive(false);
		healthDead.SetActive(false);
		healthOk.SetActive(true);
		lostgui.SetActive(false);
		
	}
	
    // Use this for initialization
    void Start () {
		
		colls = GetComponents<Collider2D>();
		
		// Start assumes at least seven SpriteRenderers here; fewer makes the indexing below throw.
		// Reading .material gives each renderer its own material instance, so Flash recolours only
		// this player.
		mats = GetComponentsInChildren<SpriteRenderer>();
		mat = new Material[7];
		mat[0] = mats[0].material;
		mat[1] = mats[1].material;
		mat[2] = mats[2].material;
		mat[3] = mats[3].material;
		mat[4] = mats[4].material;
		mat[5] = mats[5].material;
		mat[6] = mats[6].material;
		
		// Shows the starting values on the HUD, for example 100 for health and 0 for level.
		healthpoints.text = string.Empty + health.ToString();
		levelPoints.text = string.Empty + level.ToString();

		
		// Resources.Load returns null for a missing path, and the as-cast gives null for a
		// non-clip asset. The arrays keep their lengths of 4 and 3 either way.
		maleOuchClips = new AudioClip[]{
			Resources.Load("DoodleSounds/DoodleHurt1") as AudioClip,
			Resources.Load("DoodleSounds/DoodleHurt2") as AudioClip,
			Resources.Load("DoodleSounds/DoodleHurt3") as AudioClip,
			Resources.Load("DoodleSounds/DoodleHurt4") as AudioClip
		};
			
		femaleOuchClips = new AudioClip[]{
			Resources.Load("DoodleSounds/MsDoodleHurt1") as AudioClip,
			Resources.Load("DoodleSounds/MsDoodleHurt2") as AudioClip,
			Resources.Load("DoodleSounds/MsDoodleHurt3") as AudioClip
		};
		
	}
	
	/// <summary>
	/// Sorts each new contact by tag. Every damaging branch uses the same gate: the cool-down has
	/// passed and health is at least 5. It then picks a knockback side by comparing x positions,
	/// and after a hit it records lastHitTime, sets the two timers and starts a flash. A contact at
	/// exactly the player's x does nothing and leaves the cool-down untouched.
	/// </summary>
	public void OnCollisionEnter2D (Collision2D col)
		
    {
		
		//---------------------DAMAGE---------------------//
		//------------------------------------------------//
		
		if (col.gameObject.CompareTag ("Ninja"))
		
			if(Time.time > lastHitTime + repeatDamagePeriod && health >= 5)
				
				if (col.transform.position.x < this.transform.position.x){
					
					// Enemy on the left means a push to the right. For example, player x 4 and
					// ninja x 2 give TakeDamageLeft and an impulse of (6, 7).
					TakeDamageLeft(col.transform);
					
					// Recording the time here starts the 2.5 s cool-down for every branch,
					// GoonDamage included.
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				else if (col.transform.position.x > this.transform.position.x){
					
					TakeDamageRight(col.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

					
		//---------------------DAMAGE BOSS PUNCH---------------------//
		//-----------------------------------------------------------//	
					
		if (col.gameObject.CompareTag ("PunkArm")){
			
			// This Find runs on every PunkArm contact, even during the cool-down. An object named
			// BossSoldier with a Boss component must exist, or the next line throws.
			boss = GameObject.Find ("BossSoldier");
			bH = boss.GetComponent<Boss>();
			
        	if(Time.time > lastHitTime + repeatDamagePeriod && health >= 5)
				
				if (col.transform.position.x < this.transform.position.x && bH.Attack1Hurt){
					
					TakeBossDamageLeft(col.transform);
					
					lastHitTime = Time.time;
					
					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				else if (col.transform.position.x > this.transform.position.x && bH.Attack1Hurt){
					
					TakeBossDamageRight(col.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				
				else if (col.transform.position.x < this.transform.position.x && bH.Attack2Hurt){
					
					// Attack2Hurt costs 25 and pushes (15, 16), the strongest knockback in this
					// class.
					TakeBossPunchDamageLeft(col.transform);
					
					lastHitTime = Time.time;
					
					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				else if (col.transform.position.x > this.transform.position.x && bH.Attack2Hurt){
					
					TakeBossPunchDamageRight(col.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}
				
        }
		
		
		//---------------------DAMAGE DINO ATTACK---------------------//
		//-----------------------------------------------------------//
		
		if (col.gameObject.CompareTag ("Rex")){
			
			// The dino reuses the soldier's damage methods: 15 for Attack1Hurt and 25 for
			// Attack2Hurt.
			dino = GameObject.Find ("DinoBoss");
			dinoScript = dino.GetComponent<DinoScript>();
			
        	if(Time.time > lastHitTime + repeatDamagePeriod && health >= 5)
				
				if (col.transform.position.x < this.transform.position.x && dinoScript.Attack1Hurt){
					
					TakeBossDamageLeft(col.transform);
					
					lastHitTime = Time.time;
					
					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				else if (col.transform.position.x > this.transform.position.x && dinoScript.Attack1Hurt){
					
					TakeBossDamageRight(col.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				
				else if (col.transform.position.x < this.transform.position.x && dinoScript.Attack2Hurt){
					
					TakeBossPunchDamageLeft(col.transform);
					
					lastHitTime = Time.time;
					
					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				else if (col.transform.position.x > this.transform.position.x && dinoScript.Attack2Hurt){
					
					TakeBossPunchDamageRight(col.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}else if(dinoScript.Attack1Hurt == false && dinoScript.Attack2Hurt == false){
					foreach(Collider2D cs in colls){
						Physics2D.IgnoreCollision(GameObject.Find("TRexJaw").GetComponent<Collider2D>(), cs);
						Physics2D.IgnoreCollision(GameObject.Find("TrexArm").GetComponent<Collider2D>(), cs);
						Physics2D.IgnoreCollision(GameObject.Find("TrexRArm").GetComponent<Collider2D>(), cs);
					
					}
				}
        }
		
		//---------------------DAMAGE BULLETS AND STARS---------------------//
		//------------------------------------------------------------------//
		
		if (col.gameObject.CompareTag ("EnemyBullet") || col.gameObject.CompareTag ("NinjaStar"))
		
			if(Time.time > lastHitTime + repeatDamagePeriod && health >= 5)
				
				if (col.transform.position.x < this.transform.position.x){
					
					TakeBulletDamageLeft(col.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				else if (col.transform.position.x > this.transform.position.x){

					TakeBulletDamageRight(col.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}
					
					
					
		//---------------------DAMAGE ROCKETS---------------------//
		//--------------------------------------------------------//
		
		if (col.gameObject.CompareTag ("EnemyRocket"))
		
			if(Time.time > lastHitTime + repeatDamagePeriod && health >= 5)
				
				if (col.transform.position.x < this.transform.position.x){
					
					// Rockets cost 25. From 30 health a rocket leaves 5, which is still alive and
					// Awful. From 25 it leaves 0, and HealthChange shows Game Over.
					TakeRocketDamageLeft(col.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				else if (col.transform.position.x > this.transform.position.x){
					
					TakeRocketDamageRight(col.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}
					
    }
	
	/// <summary>
	/// Uses the same gate, side test and follow-up as a contact hit. The enemy position comes from
	/// the field c rather than from a collision.
	/// </summary>
	public void GoonDamage (){
		
		//---------------------DAMAGE GOON---------------------//
		//-----------------------------------------------------//
		
			if(Time.time > lastHitTime + repeatDamagePeriod && health >= 5)
				
				if (c.transform.position.x < this.transform.position.x){
					
					TakeDamageLeft(c.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}

				else if (c.transform.position.x > this.transform.position.x){
					
					TakeDamageRight(c.transform);
					
					lastHitTime = Time.time;

					yesTimer = 0.35f;
					
					invTimer = repeatDamagePeriod;
					
					StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
				}
			
	}
	
	/// <summary>
	/// Only vibrates; health is not changed. PlayerPrefs.GetInt returns 0 for a missing key, so
	/// vibration is on unless Vibrate was saved as non-zero.
	/// </summary>
	public void FallDamage (){
		
		//---------------------DAMAGE FALL---------------------//
		//-----------------------------------------------------//
		
			if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
					
    }
		
	//---------------------DAMAGE SCRIPTS---------------------//
	//--------------------------------------------------------//
			
	public void TakeDamageRight (Transform enemy) {
		
		// The enemy is on the right, so the impulse pushes left and up. ForceMode2D.Impulse
		// applies it at once, and the change in velocity is the impulse divided by the body's
		// mass.
		GetComponent<Rigidbody2D>().AddForce(new Vector2(-6, 7), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		// Health is not clamped, so it can drop below zero: 5 − 10 gives −5, which HealthChange
		// shows as dead.
		health -= damageAmount;
		
		// HealthChange must come after the subtraction, because it reads the new value for the
		// text, the icons and the death check.
		HealthChange ();
		
		dong = true;
       
		// Even Character values 0–10 pick a male clip and odd values 1–11 a female one; any other
		// value, such as 12 or −1, plays nothing. Random.Range with ints excludes the upper bound,
		// so indexes run 0–3 and 0–2.
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
					
		}
		
	}
	
	public void TakeDamageLeft (Transform enemy) {
		
		// Mirror of TakeDamageRight: the same cost, with the push's x made positive.
		GetComponent<Rigidbody2D>().AddForce(new Vector2(6, 7), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		health -= damageAmount;
		
		HealthChange ();
		
		dong = true;
		
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
					
		}
		
	}
	
	public void TakeKingDamageRight (Transform king) {
		
		// Costs kingDamageAmount, with a (−7, 8) push, a little stronger than a contact hit.
		GetComponent<Rigidbody2D>().AddForce(new Vector2(-7, 8), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		health -= kingDamageAmount;
		
		HealthChange ();
		
		dong = true;
		
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
					
		}
		
	}
	
	public void TakeKingDamageLeft (Transform king) {
		
		// The push from this side is (8, 8), against (−7, 8) from the right.
		GetComponent<Rigidbody2D>().AddForce(new Vector2(8, 8), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		health -= kingDamageAmount;
		
		HealthChange ();
		
		dong = true;
		
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
					GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
					
		}
		
	}
	
	public void TakeBossDamageRight (Transform boss) {
		
		// A (−12, 13) push and 15 damage: from 100, one hit leaves 85, still in the OK band.
		GetComponent<Rigidbody2D>().AddForce(new Vector2(-12, 13), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		health -= bossDamageAmount;
		
		HealthChange ();
		
		dong = true;
		
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
					
		}
		
	}
	
	public void TakeBossDamageLeft (Transform boss) {
		
		GetComponent<Rigidbody2D>().AddForce(new Vector2(12, 13), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		health -= bossDamageAmount;
		
		HealthChange ();
		
		dong = true;
		
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
					
		}
		
	}
	
	public void TakeBossPunchDamageRight (Transform boss) {
		
		// 25 damage per hit. From 100, the first hit leaves 75 (OK), the second 50 (Bad), the
		// third 25 (Awful) and the fourth 0 (dead).
		GetComponent<Rigidbody2D>().AddForce(new Vector2(-15, 16), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		health -= bossPunchDamageAmount;
		
		HealthChange ();
		
		dong = true;
		
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
		}
		
	}
	
	public void TakeBossPunchDamageLeft (Transform boss) {
		
		GetComponent<Rigidbody2D>().AddForce(new Vector2(15, 16), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		health -= bossPunchDamageAmount;
		
		HealthChange ();
		
		dong = true;
		
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
					
		}
		
	}
	
	// Bullets and ninja stars hurt as a contact does: the same knockback and damageAmount.
	public void TakeBulletDamageRight (Transform enemy) {
		
		TakeDamageRight (enemy);
	}
	
	public void TakeBulletDamageLeft (Transform enemy) {
		
		TakeDamageLeft (enemy);
	}
	
	public void TakeRocketDamageRight (Transform enemy) {
		
		// A rocket pushes like a bullet but costs rocketDamageAmount, 25, so 100 becomes 75.
		GetComponent<Rigidbody2D>().AddForce(new Vector2(-6, 7), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		health -= rocketDamageAmount;
		
		HealthChange ();
		
		dong = true;
		
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
					
		}
		
	}
	
	public void TakeRocketDamageLeft (Transform enemy) {
		
		// Mirror of the right-hand rocket hit, pushing (6, 7) for the same 25.
		GetComponent<Rigidbody2D>().AddForce(new Vector2(6, 7), ForceMode2D.Impulse);
		
		if(PlayerPrefs.GetInt ("Vibrate") == 0){
					
					player.Vib500 ();
				}
		
		health -= rocketDamageAmount;
		
		HealthChange ();
		
		dong = true;
		
		if(PlayerPrefs.GetInt ("Character") == 0 || PlayerPrefs.GetInt ("Character") == 2 || PlayerPrefs.GetInt ("Character") == 4 ||  
			PlayerPrefs.GetInt ("Character") == 6 || PlayerPrefs.GetInt ("Character") == 8 || PlayerPrefs.GetInt ("Character") == 10){
		
					int clipIndex = Random.Range (0, maleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(maleOuchClips[clipIndex]);
		}
		
		else if (PlayerPrefs.GetInt ("Character") == 1 || PlayerPrefs.GetInt ("Character") == 3 || PlayerPrefs.GetInt ("Character") == 5 ||  
			PlayerPrefs.GetInt ("Character") == 7 || PlayerPrefs.GetInt ("Character") == 9 || PlayerPrefs.GetInt ("Character") == 11){
		
					int clipIndex = Random.Range (0, femaleOuchClips.Length);
        			GetComponent<AudioSource>().PlayOneShot(femaleOuchClips[clipIndex]);
					
		}
		
	}
	
	//---------------------HEALTH DISPLAY---------------------//
	//--------------------------------------------------------//
	
	/// <summary>
	/// Runs after every hit, once health has been lowered. The HUD text shows health, and one of
	/// the four state icons shows how much of maxhealth is left: above two thirds OK, above one
	/// third Bad, down to 5 Awful. Below 5 the player is dead: the Dead icon and the GameOver
	/// screen show, and DeathPenalty is set so that a continue restarts the level.
	/// </summary>
	void HealthChange () {
		
		// health is a float, so whole values print plainly, for example 85.
		healthpoints.text = string.Empty + health.ToString();
		
		fullHealth = health >= maxhealth;
		
		// The dead test comes first, so a negative value never falls into the Awful band. With
		// maxhealth 100: 70 shows OK, 60 Bad, 30 Awful and 4 Dead.
		if (health < 5) {
			
			IsDead = true;
			
			healthOk.SetActive(false);
			healthBad.SetActive(false);
			healthAwful.SetActive(false);
			healthDead.SetActive(true);
			
			// Showing Game Over does not pause anything. Further damage stops because every hit
			// gate requires health >= 5.
			lostgui.SetActive(true);
			
			// Continue.ClickedContinue reads 1 as "restore the Level snapshot" and sets it back to 0.
			PlayerPrefs.SetInt("DeathPenalty", 1);
		}
		
		else if (health > maxhealth * 2 / 3) {
			
			healthOk.SetActive(true);
			healthBad.SetActive(false);
			healthAwful.SetActive(false);
			healthDead.SetActive(false);
		}
		
		else if (health > maxhealth / 3) {
			
			healthOk.SetActive(false);
			healthBad.SetActive(true);
			healthAwful.SetActive(false);
			healthDead.SetActive(false);
		}
		
		else {
			
			healthOk.SetActive(false);
			healthBad.SetActive(false);
			healthAwful.SetActive(true);
			healthDead.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Started by every hit. The seven body materials alternate between colors[0] (white) and
	/// colors[1] (clear) every intervalTime for time seconds, and end white. flashing stays true
	/// meanwhile; ScoreManager drops the combo and FlashPlayer blinks its sprite while it is set.
	/// </summary>
	IEnumerator Flash (float time, float intervalTime) {
		
		// flashing is set before the first yield, so it is already true in the frame the hit
		// lands.
		flashing = true;
		
		float elapsedTime = 0.0f;
		int index = 0;
		
		// elapsedTime grows by each wait's own length, so with 1 s and 0.05 s the loop makes 20
		// steps and lasts 1 second of game time.
		while(elapsedTime < time) 
		{
			// mat has to be filled by Start first. Every hit path in this class is behind the 2.5
			// s cool-down and a flash lasts 1 s, so two Flash runs never overlap.
			foreach(Material m in mat){
				m.color = colors[index % 2];
			}
			elapsedTime += intervalTime;
			index++;
			yield return new WaitForSeconds(intervalTime);
		}
		
		// The loop's last step, index 19, is clear, so this final pass to white restores full
		// opacity.
		foreach(Material m in mat){
			m.color = Color.white;
		}
		
		flashing = false;
	}
	
	//---------------------UNEQUIP---------------------//
	//-------------------------------------------------//
	
	/// <summary>
	/// Turns every weapon off before one is equipped: the eight HUD icons, the renderer of each
	/// held weapon object that has been set, the eight weapon animator bools, the Player flags and
	/// the sword flag on Pickup. The ammo-empty icon is left as it is.
	/// </summary>
	public void ResetWeapons () {
		
		// Only the Image components are switched off; the icon GameObjects stay active.
		launcher.enabled = false;
		sword.enabled = false;
		shotgun.enabled = false;
		staff.enabled = false;
		watergun.enabled = false;
		boomerang.enabled = false;
		granade.enabled = false;
		machinegun.enabled = false;
		
		// Only the weapons the player has been given are set (Continue sets them as it restores
		// them), so the others are skipped.
		if (theLauncher != null)
			theLauncher.GetComponent<Renderer> ().enabled = false;
		if (theSword != null)
			theSword.GetComponent<Renderer> ().enabled = false;
		if (theShotgun != null)
			theShotgun.GetComponent<Renderer> ().enabled = false;
		if (theStaff != null)
			theStaff.GetComponent<Renderer> ().enabled = false;
		if (theWatergun != null)
			theWatergun.GetComponent<Renderer> ().enabled = false;
		if (theBoomerang != null)
			theBoomerang.GetComponent<Renderer> ().enabled = false;
		if (theGranade != null)
			theGranade.GetComponent<Renderer> ().enabled = false;
		if (theMachinegun != null)
			theMachinegun.GetComponent<Renderer> ().enabled = false;
		
		anim.SetBool ("Bazooka", false);
		anim.SetBool ("Equipped", false);
		anim.SetBool ("ShotGun", false);
		anim.SetBool ("WaterGun", false);
		anim.SetBool ("MachineGun", false);
		anim.SetBool ("Granade", false);
		anim.SetBool ("Staff", false);
		anim.SetBool ("Boomerang", false);
		
		// The sword has no flag on Player; its state is cleared through Pickup.Sword below.
		player.Bazooka = false;
		player.Shotgun = false;
		player.Staff = false;
		player.Watergun = false;
		player.Granade = false;
		player.Boomerang = false;
		player.Machinegun = false;
		pickup.Sword = false;
	}
	
	//---------------------LEVELS---------------------//
	//------------------------------------------------//
	
	/// <summary>
	/// The level-up pickup (EventManager) raises the level by one and the HUD shows it.
	/// </summary>
	public void levelup () {
		
		// level has no upper bound and is not saved here. It only updates the HUD text from the
		// LevelText object cached in Awake.
		level += 1;
		
		levelPoints.text = string.Empty + level.ToString();
	}
}
