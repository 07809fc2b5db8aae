/*
 * Runs a five-hit sword combo. Each Fire1 press advances slashNumber, plays a random swing sound,
 * nudges a grounded player forward and restarts a one-second window held in TimeSinceLastAttack.
 * Update does this only while the Pickup reports a sword and the Player is neither on a ladder nor
 * stuck to a wall. It mirrors the current step into the Animator's Slash1 to Slash5 bools, and the
 * public SlashStop methods clear a step's flag and bool.
 */
using UnityEngine;

public class Fight : MonoBehaviour
{
	/// <summary>
	/// Each flag is set when its step of the combo is pressed and cleared only by the matching
	/// SlashStop method; Update shows Slash n in the Animator only while flag n is true.
	/// </summary>
	public bool slash1;
	public bool slash2;
	public bool slash3;
	public bool slash4;
	public bool slash5;

	/// <summary>
	/// Set on each slash press and cleared by each SlashStop call.
	/// </summary>
	public bool yes;
	
	Animator anim;
	
	Pickup pickup;
	Player player;
	AudioClip[] SwordSlashes;

	/// <summary>
	/// Forward impulses: Step for the first slash, Step2 for the second to fourth, Step3 for the
	/// fifth.
	/// </summary>
	float Step = 7f;
	float Step2 = 5f;
	float Step3 = 3f;

	/// <summary>
	/// Slashes done in the current combo, 0 to 5; the next press is handled by the branch whose
	/// number matches this value.
	/// </summary>
	int slashNumber;

	/// <summary>
	/// Seconds left in the combo window: set to 1 on each press, counted down each frame and
	/// clamped at 0.
	/// </summary>
	float TimeSinceLastAttack;
	
	GameObject swrdBoom;
	
	void Start ()
	{
		player = GetComponent <Player> ();
		anim = GetComponent<Animator> ();
		pickup = GetComponent<Pickup> ();

		SwordSlashes = new AudioClip[2];

		SwordSlashes[0] = Resources.Load("Weapons/Sounds/DoodleSword1") as AudioClip;
		SwordSlashes[1] = Resources.Load("Weapons/Sounds/DoodleSword2") as AudioClip;
	}
	
	void Update()
	{
		anim.SetFloat ("TimeSinceLastAttack", Mathf.Abs (TimeSinceLastAttack));

		if (pickup.Sword == true && player.onLadder == false && player.stuckToWall == false) {
			TimeSinceLastAttack -= Time.deltaTime;

			if (TimeSinceLastAttack < 0) {
				TimeSinceLastAttack = 0f;
			}

			// The clamp above makes an exact 0 reachable; this ends the combo before input is
			// read, so a press in this same frame starts again at slash one.
			if (TimeSinceLastAttack == 0f) {
				player.stop = false;
				player.Stop();
				slashNumber = 0;
			}

			// The else-if chain handles at most one press per frame. Example: a press at 0 s gives
			// slashNumber 1 and timer 1; a press 0.4 s later finds 0.6, below 1, so the timer
			// returns to 1 and the count to 2; a gap over 1 s lets the timer reach 0 and the next
			// press starts at slash one.
			if (CFInput.GetButtonDown ("Fire1") && slashNumber == 0) 
			{
				slash1 = true;
				yes = true;

				int rand = Random.Range(0, SwordSlashes.Length);
				AudioSource.PlayClipAtPoint(SwordSlashes[rand], transform.position);

				// Only a grounded player gets the impulse, along transform.right, negated when
				// facing left.
				if(player.facingRight == true && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * Step, ForceMode2D.Impulse);
				} 
				else if(player.facingRight == false && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * -Step, ForceMode2D.Impulse);
				}
			
				if (TimeSinceLastAttack < 1f) {
					TimeSinceLastAttack = 1f;
					slashNumber++;
				}
			} 
			else if (CFInput.GetButtonDown ("Fire1") && slashNumber == 1) 
			{
				slash2 = true;
				yes = true;

				int rand = Random.Range(0, SwordSlashes.Length);
				AudioSource.PlayClipAtPoint(SwordSlashes[rand], transform.position);

				if(player.facingRight == true && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * Step2, ForceMode2D.Impulse);
				} 
				else if(player.facingRight == false && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * -Step2, ForceMode2D.Impulse);
				}

				if (TimeSinceLastAttack < 1f) {
					TimeSinceLastAttack = 1f;
					slashNumber++;
				}
			}
			else if (CFInput.GetButtonDown ("Fire1") && slashNumber == 2)
			{
				slash3 = true;
				yes = true;

				int rand = Random.Range(0, SwordSlashes.Length);
				AudioSource.PlayClipAtPoint(SwordSlashes[rand], transform.position);

				if(player.facingRight == true && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * Step2, ForceMode2D.Impulse);
				} 
				else if(player.facingRight == false && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * -Step2, ForceMode2D.Impulse);
				}
				
				if (TimeSinceLastAttack < 1f) {
					TimeSinceLastAttack = 1f;
					slashNumber++;
				}
			}
			else if (CFInput.GetButtonDown ("Fire1") && slashNumber == 3)
			{
				slash4 = true;
				yes = true;

				int rand = Random.Range(0, SwordSlashes.Length);
				AudioSource.PlayClipAtPoint(SwordSlashes[rand], transform.position);

				if(player.facingRight == true && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * Step2, ForceMode2D.Impulse);
				} 
				else if(player.facingRight == false && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * -Step2, ForceMode2D.Impulse);
				}
				
				if (TimeSinceLastAttack < 1f) {
					TimeSinceLastAttack = 1f;
					slashNumber++;
				}
			}
			else if (CFInput.GetButtonDown ("Fire1") && slashNumber == 4)
			{
				slash5 = true;
				yes = true;

				int rand = Random.Range(0, SwordSlashes.Length);
				AudioSource.PlayClipAtPoint(SwordSlashes[rand], transform.position);

				if(player.facingRight == true && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * Step3, ForceMode2D.Impulse);
				} 
				else if(player.facingRight == false && player.grounded == true) 
				{
					player.stop = true;
					player.Stop();
					GetComponent<Rigidbody2D>().AddForce(transform.right * -Step3, ForceMode2D.Impulse);
				}
				
				if (TimeSinceLastAttack < 1f) {
					TimeSinceLastAttack = 1f;
					slashNumber++;
				}
			}
			
			// When no branch matches, for example after SlashStop has cleared the current step's
			// flag, the Animator bools are left as they are.
			if (slashNumber == 0) {

				anim.SetBool ("Slash1", false);
				anim.SetBool ("Slash2", false);
				anim.SetBool ("Slash3", false);
				anim.SetBool ("Slash4", false);
				anim.SetBool ("Slash5", false);

			} else if (slashNumber == 1 && slash1 == true) {

				anim.SetBool ("Slash1", true);
				anim.SetBool ("Slash2", false);
				anim.SetBool ("Slash3", false);
				anim.SetBool ("Slash4", false);
				anim.SetBool ("Slash5", false);

			} else if (slashNumber == 2 && slash2 == true) {

				anim.SetBool ("Slash1", false);
				anim.SetBool ("Slash2", true);
				anim.SetBool ("Slash3", false);
				anim.SetBool ("Slash4", false);
				anim.SetBool ("Slash5", false);

			} else if (slashNumber == 3 && slash3 == true) {
				
				anim.SetBool ("Slash1", false);
				anim.SetBool ("Slash2", false);
				anim.SetBool ("Slash3", true);
				anim.SetBool ("Slash4", false);
				anim.SetBool ("Slash5", false);

			} else if (slashNumber == 4 && slash4 == true) {
				
				anim.SetBool ("Slash1", false);
				anim.SetBool ("Slash2", false);
				anim.SetBool ("Slash3", false);
				anim.SetBool ("Slash4", true);
				anim.SetBool ("Slash5", false);

			} else if (slashNumber == 5 && slash5 == true) {
				
				anim.SetBool ("Slash1", false);
				anim.SetBool ("Slash2", false);
				anim.SetBool ("Slash3", false);
				anim.SetBool ("Slash4", false);
				anim.SetBool ("Slash5", true);

			} else if (slashNumber == 6) {
				slashNumber = 0;
			}
		} 
		else 
		{
			// Without a sword, or on a ladder or wall, the combo and its window are dropped at
			// once.
			TimeSinceLastAttack = 0;
			slashNumber = 0;
		}
	}

	/// <summary>
	/// Once slash1 is false, Update's slashNumber 1 branch no longer sets Slash1 back to true; the
	/// other four methods do the same for their step.
	/// </summary>
	public void SlashStop1()
	{
		slash1 = false;
		yes = false;
		anim.SetBool ("Slash1", false);
	}
	public void SlashStop2()
	{
		slash2 = false;
		yes = false;
		anim.SetBool ("Slash2", false);
	}
	public void SlashStop3()
	{
		slash3 = false;
		yes = false;
		anim.SetBool ("Slash3", false);
	}
	public void SlashStop4()
	{
		slash4 = false;
		yes = false;
		anim.SetBool ("Slash4", false);
	}
	public void SlashStop5()
	{
		slash5 = false;
		yes = false;
		anim.SetBool ("Slash5", false);
	}
}
