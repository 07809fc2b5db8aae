/*
 * Tracks the rider's health on a separate sprite bar and ends the fight through DinoScript.DIE
 * when the rider is down or the dinosaur's health drops below 10. It uses the same weapon damage
 * amounts and the same shared half-second cooldown as the dinosaur, but starts at 750 health, uses
 * its own hurt sounds, and keeps an explosion prefab that RiderExplode spawns. Start finds the
 * bar, the dinosaur's health script and DinoScript, so it has to run before Update or any damage
 * call.
 */
using UnityEngine;

public class DinoRiderScript : MonoBehaviour {
	//health vars
	[HideInInspector]
	public float health = 750f;
	/// <summary>
	/// Starting bar scale from Start; the width in UpdateHealthBar is always a fraction of this.
	/// </summary>
	Vector3 healthScale;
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
	/// Shared across all weapons: an accepted hit from any of them blocks every other hit for 0.5
	/// s.
	/// </summary>
	float lastHitTime;
	DinoHealthScript dinoHealth;
	GameObject dGO;
	DinoScript dinoScript;
	GameObject explosion;
	GameObject hB;
	GameObject newHealthbar2;

	void Start(){
		hB = Resources.Load("HealthBars/RdrBar") as GameObject;
		newHealthbar2 = Instantiate(hB);
		healthBar = GameObject.Find("RdrHealthBar").GetComponent<SpriteRenderer>();
		healthScale = healthBar.transform.localScale;
		// The dinosaur's health script, found on "TrexBody"; Update compares its health every
		// frame.
		dGO = GameObject.Find("TrexBody");
		dinoHealth = dGO.GetComponent<DinoHealthScript>();
		dinoScript = GetComponentInParent<DinoScript>();

		ouchClips = new AudioClip[4];
		ouchClips[0] = Resources.Load("Goon/Sounds/GoonHurt1") as AudioClip;
		ouchClips[1] = Resources.Load("Goon/Sounds/GoonHurt2") as AudioClip;
		ouchClips[2] = Resources.Load("Goon/Sounds/GoonHurt3") as AudioClip;
		ouchClips[3] = Resources.Load("Goon/Sounds/GoonHurt4") as AudioClip;
		//explosions
		explosion = Resources.Load("BossSoldier/BossSoldierExplosion") as GameObject;
	}
	
	void Update()
	{
		// The death check (<= 10) pairs with the damage guard (> 10): a rider left at exactly 10
		// takes no more hits, so he dies there.
		if (health <= 10) {
			bool a = false;
			Social.ReportProgress ("YOUR_RIDER_ACHIEVEMENT_ID", 100.0f, (bool success) => {
				return;
			});
			// Zeroing health empties the bar. It also meets the dinosaur's check for rider health
			// <= 5, so both scripts end up treating the rider as dead.
			health = 0;
			if (newHealthbar2 != null)
				UpdateHealthBar ();
			if (!a) {
				a = true;
				Destroy (newHealthbar2);
				dinoScript.DIE ();
			
			}
			
			
		} else if (dinoHealth.health < 10) {
			// The dinosaur's Update sets its health to 0 once it falls to 5 or less, and this < 10
			// test then catches it. The rider's bar is zeroed directly and the rider's health is
			// left as it is.
			bool a = false;

			if (newHealthbar2 != null) {
				healthBar.transform.localScale = new Vector3 (0, 1, 1);
			}
			if (!a) {
				Destroy (newHealthbar2);
				dinoScript.DIE ();
				a = true;
			}
		}
	
	}


	public void TakeSwordBoomDamage (Transform swordSlam)
	{
		// Hits count only above 10, so a rider can stop at exactly 10, for example 60 minus a 50
		// sword hit, and then die in Update. The other damage methods follow the same pattern with
		// their own amounts.
		if (Time.time > lastHitTime + repeatDamagePeriod  && health > 10) 
		{
			lastHitTime = Time.time;
			health -= swordBoomDamageAmount;
			UpdateHealthBar ();
			// With integer arguments the upper bound is excluded, so rand is 0 to 3, matching the
			// four clips.
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
		
	}
	

	public void TakeShotgunDamage (Transform shotgun)
	{
		if (Time.time > lastHitTime + repeatDamagePeriod  && health > 10) 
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
		if (Time.time > lastHitTime + repeatDamagePeriod  && health > 10) 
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
		if (Time.time > lastHitTime + repeatDamagePeriod && health > 10) 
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
		if (Time.time > lastHitTime + repeatDamagePeriod  && health > 10) 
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
		if (Time.time > lastHitTime + repeatDamagePeriod  && health > 10) 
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
		if (Time.time > lastHitTime + repeatDamagePeriod  && health > 10) 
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
		
		if (Time.time > lastHitTime + repeatDamagePeriod  && health > 10) 
		{
			lastHitTime = Time.time;
			health -= watergunDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
		
	}
	
	public void TakeMachinegunDamage(Transform machinegun){
		
		if (Time.time > lastHitTime + repeatDamagePeriod  && health > 10) 
		{
			lastHitTime = Time.time;
			health -= machinegunDamageAmount;
			UpdateHealthBar ();
			int rand = UnityEngine.Random.Range(0, ouchClips.Length);
			GetComponent<AudioSource>().PlayOneShot(ouchClips[rand]);
		}
	}
	
	public void RiderExplode(){
		// Spawns the prefab loaded in Start at the rider's current position and rotation; it does
		// not change health or destroy anything.
		Instantiate (explosion, transform.position, transform.rotation);
		
	}
	
	public void UpdateHealthBar(){
		// Health over the rider's full 750 gives a 0..1 fraction: at 375 health the bar is half
		// width and halfway between green and red.
		healthBar.material.color = Color.Lerp (Color.green, Color.red, 1 - health / 750f);
		// y and z are set back to 1 on every redraw instead of keeping the values from
		// healthScale.
		healthBar.transform.localScale = new Vector3(healthScale.x * health / 750f, 1, 1);
		
	}
}
