using UnityEngine;

/// <summary>
/// The inventory on MrDoodle: eight weapon slots filled in order First to Eighth, the weapons
/// owned, their ammo, and the Animator that Continue sets the weapon poses on.
/// </summary>
public class Pickup : MonoBehaviour {

	//---------------------------------------SLOTS------------------------//
	//--------------------------------------------------------------------//
	// Each slot holds the weapon object parented to the arm; null when empty.
	public GameObject First;
	public GameObject Second;
	public GameObject Third;
	public GameObject Fourth;
	public GameObject Fifth;
	public GameObject Sixth;
	public GameObject Seventh;
	public GameObject Eighth;

	//---------------------------------------OWNED------------------------//
	//--------------------------------------------------------------------//
	public bool bazooka;
	public bool shotgun;
	public bool staff;
	public bool machinegun;
	public bool granade;
	// The sword in hand: Swipe and Continue set it in place of a Player flag.
	public bool Sword;

	//---------------------------------------AMMO-------------------------//
	//--------------------------------------------------------------------//
	// Floats, as PlayerPrefs.GetFloat gives them back.
	public float bazookaAmmo;
	public float shotgunAmmo;
	public float staffAmmo;
	public float granadeAmmo;
	public float machinegunAmmo;

	[HideInInspector]
	public Animator anim;

	// Taken in Awake, so it is there before any Start (BossSpawns, Continue) restores weapons.
	void Awake () {
		anim = GetComponent<Animator>();
	}
}
