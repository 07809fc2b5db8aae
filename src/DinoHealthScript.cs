/*
 * Tracks the dinosaur's health, shows it on a sprite health bar that shrinks and turns from green
 * to red, and ends the fight through DinoScript.DIE when either the dinosaur or its rider runs out
 * of health. Start loads the bar prefab, the hurt sounds and the rider's script, so it has to run
 * before any damage call or Update. Each Take...Damage method subtracts its own fixed amount
 * behind one shared half-second cooldown, redraws the bar and plays a random hurt clip. Update
 * reads this health and the rider's health every frame to decide on death.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class DinoHealthScript : MonoBehaviour {
	//health vars
	[HideInInspector]
	public float health = 8000f;
	/// <summary>
	/// Bar scale captured once in Start; UpdateHealthBar scales x from this starting width each
	/// time, so repeated hits set the width directly instead of shrinking it step by step.
	/// </summary>
	public Vector3 healthScale;
	float shotgunDamageAmount = 50f;
	float bazookaDamageAmount = 100f;
	float staffDamageAmount = 60f;
	float watergunDamageAmount = 20f;
	float boomerangDamageAmount = 20f;
	float granadeDamageAmount = 150f;
	float machinegunDamageAmount = 25f;
	float swordBoomDamageAmount = 50f;
	float staffBoomDamageAmount = 70f;
	SpriteRenderer healthBar;
	float repeatDamagePeriod = 0.5f;
	AudioClip[] ouchClips;
	/// <summary>
	/// Time of the last accepted hit from any weapon; every damage method checks and sets it, so a
	/// second hit within 0.5 s is dropped even when it comes from a different weapon.
	/// </summary>
	float lastHitTime;
	DinoRiderScript dinoRider;
	GameObject dRGO;
	GameObject explosion;
	DinoScript dinoScript;
	public GameObject hB;
	public GameObject newHealthbar;
	public bool dinoDied;
	public bool riderDied;
	public float timer;

	void Start(){
		hB = Resources.Load("HealthBars/RexBar") as GameObject;
		newHealthbar = Instantiate(hB);
		// healthBar and healthScale are set here, and UpdateHealthBar depends on both.
		healthBar = GameObject.Find("RexHealthBar").GetComponent<SpriteRenderer>();
		healthScale = healthBar.transform.localScale;
		// The rider is found by object name; Update reads dinoRider.health every frame, so this
		// lookup has to succeed.
		dRGO = GameObject.Find("E_Body");
		ouchClips = new AudioClip[4];
		ouchClips[0] = Resources.Load("Dino/Sounds/DinoHurt1") as AudioClip;
		ouchClips[1] = Resources.Load("Dino/Sounds/DinoHurt2") as AudioClip;
		ouchClips[2] = Resources.Load("Dino/Sounds/DinoHurt3") as AudioClip;
		ouchClips[3] = Resources.Load("Dino/Sounds/DinoHurt4") as AudioClip;
		dinoRider = dRGO.GetComponent<DinoRiderScript>();
		dinoScript = GetComponentInParent<DinoScript>();

	
	}

	void Update()
	{
		// Pairs with the damage guard health >= 5: a hit at exactly 5 is still taken, and anything
		// at or below 5 ends up here. Health is forced to 0 so the bar redraws at zero width and
		// full red.
		if (health <= 5) 
		{	
			bool a = false;
			Social.ReportProgress ("YOUR_DINO_ACHIEVEMENT_ID", 100.0f, (bool success) => {
				return;
			});
			health = 0;
			// Destroy takes effect at the end of the frame, and after that Unity reports the
			// destroyed object as null, so later frames skip the redraw.
			if (newHealthbar!= null)
				UpdateHealthBar ();
			if (!a) {
				Destroy (newHealthbar);
				a = true;
				dinoScript.DIE ();
			
			}
		}
		else if (dinoRider.health <= 5)
		{
			// The rider's death also ends the dinosaur. The bar is zeroed directly rather than
			// through UpdateHealthBar, so the dinosaur's own health is left unchanged.
			bool a = false;
			if (newHealthbar!= null) {
				healthBar.transform.localScale = new Vector3 (0, 1, 1);// dino health down to 0 at rider death
			}
			if (!a) {
				Destroy (newHealthbar);
				dinoScript.DIE ();
				a = true;
			}
		}
	
	
	}




	public void TakeSwordBoomDamage (Transform swordSlam)
	{
		// A hit counts only after the cooldown has passed and while health is at least 5. For
		// example, a hit at t = 10.0 sets lastHitTime, and the next one counts only once Time.time
		// is past 10.5. The other damage methods work the same way with their own amounts.
		if (Time.time > lastHitTime + repeatDamagePeriod  && health >= 5) 
		{
			lastHitTime = Time.time;
			health -= swordBoomDamageAmount;
			UpdateHealthBar ();
			// The integer form of Random.Range excludes the upper bound, so rand is 0 to 3, one
			// index for each of the four clips.
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
	
	}


	public void TakeShotgunDamage (Transform shotgun)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod  && health >= 5) 
		{
			lastHitTime = Time.time;
			health -= shotgunDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
		
	}

	public void TakeBazookaDamage (Transform bazooka)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod  && health >= 5) 
		{
			lastHitTime = Time.time;
			health -= bazookaDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
		
	}

	public void TakeStaffDamage (Transform staff)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod  && health >= 5) 
		{
			lastHitTime = Time.time;
			health -= staffDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
		
	}

	public void TakeStaffBoomDamage (Transform staffSlam)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod  && health >= 5) 
		{
			lastHitTime = Time.time;
			health -= staffBoomDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
		
	}

	public void TakeBoomerangDamage (Transform boomerang)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod  && health >= 5) 
		{
			lastHitTime = Time.time;
			health -= boomerangDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
		
	}

	public void TakeGranadeDamage (Transform granade)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod  && health >= 5) 
		{
			lastHitTime = Time.time;
			health -= granadeDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
		
	}

	public void TakeWatergunDamage (Transform watergun)
	{

		if (Time.time > lastHitTime + repeatDamagePeriod  && health >= 5) 
		{
			lastHitTime = Time.time;
			health -= watergunDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
		
	}

	public void TakeMachinegunDamage(Transform machinegun){
		
		if (Time.time > lastHitTime + repeatDamagePeriod  && health >= 5) 
		{
			lastHitTime = Time.time;
			health -= machinegunDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
	}

	public void UpdateHealthBar(){
		// 0.000125 is 1/8000, the starting health, so this is the fraction left. At 4000 health it
		// is 0.5, which gives a half-width bar with a colour midway between green and red.
		healthBar.material.color = Color.Lerp (Color.green, Color.red, 1 - health *0.000125f);
		// Only x follows health; y and z are reset to 1 on every call rather than taken from
		// healthScale.
		healthBar.transform.localScale = new Vector3(healthScale.x * health*0.000125f, 1, 1);
		
	}
}
