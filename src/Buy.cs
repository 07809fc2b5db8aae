using UnityEngine;

/// <summary>
/// The weapon shop on "PlayGui". Each flag marks a weapon as already bought; Continue sets it for
/// every weapon it restores, so a continued run cannot buy a weapon it already carries. A weapon
/// bought goes into the next empty slot and into hand as Continue's restore puts it there.
/// </summary>
public class Buy : MonoBehaviour {

	public bool bazookaBought;
	public bool shotgunBought;
	public bool staffBought;
	public bool boomerangBought;
	public bool granadeBought;
	public bool machinegunBought;

	ScoreManager sC;
	Pickup pick;
	PlayerHealth pH;

	void Start () {
		sC = GameObject.Find ("SpawnManager").GetComponent<ScoreManager> ();
		pick = GameObject.Find ("MrDoodle").GetComponent<Pickup> ();
		pH = GameObject.Find ("MrDoodle").GetComponent<PlayerHealth> ();
	}

	// The prices are ScoreManager's. Its Buy methods subtract with no balance check, so money is
	// tested here first. A weapon already bought, or too little money, plays NotEnough.
	bool CanBuy (bool bought, int price) {
		if (!bought && sC.money >= price)
			return true;
		GameObject.Find ("NotEnough").GetComponent<Animator> ().SetTrigger ("Go");
		return false;
	}

	public void ClickOnBazooka () {
		if (CanBuy (bazookaBought, 1000)) {
			sC.BuyBazooka ();
			bazookaBought = pick.bazooka = true;
			Give ("Launcher", "Weapons/Rocket/Pencil Launcher", ref pH.theLauncher);
		}
	}

	public void ClickOnShotgun () {
		if (CanBuy (shotgunBought, 1000)) {
			sC.BuyShotgun ();
			shotgunBought = pick.shotgun = true;
			Give ("Shotgun", "Weapons/Shotgun/Shotgun", ref pH.theShotgun);
		}
	}

	public void ClickOnStaff () {
		if (CanBuy (staffBought, 1500)) {
			sC.BuyStaff ();
			staffBought = pick.staff = true;
			Give ("Staff", "Weapons/Staff/Staff", ref pH.theStaff);
		}
	}

	public void ClickOnBoomerang () {
		if (CanBuy (boomerangBought, 500)) {
			sC.BuyBoomerang ();
			boomerangBought = true;
			Give ("Boomerang", "Weapons/Boomerang/Boomerang", ref pH.theBoomerang);
		}
	}

	public void ClickOnGranade () {
		if (CanBuy (granadeBought, 500)) {
			sC.BuyGranade ();
			granadeBought = pick.granade = true;
			Give ("Granade", "Weapons/Granade/Granade", ref pH.theGranade);
		}
	}

	public void ClickOnMachinegun () {
		if (CanBuy (machinegunBought, 3000)) {
			sC.BuyMachinegun ();
			machinegunBought = pick.machinegun = true;
			Give ("Machinegun", "Weapons/Machinegun/MachineGun", ref pH.theMachinegun);
		}
	}

	// As Continue restores a weapon: a copy on the arm with its collider off, since it is held,
	// then one more swipe, the first empty slot of eight, ResetWeapons and Swipe. The owned key is
	// the one Continue copies into its snapshots.
	void Give (string key, string path, ref GameObject held) {
		PlayerPrefs.SetInt (key, 1);
		GameObject weapon = Instantiate (Resources.Load (path) as GameObject);
		held = weapon;
		weapon.transform.parent = GameObject.Find ("M_Arm").transform;
		weapon.GetComponent<Collider2D> ().enabled = false;
		pH.swipes += 1;
		if (pick.First == null)
			pick.First = weapon;
		else if (pick.Second == null)
			pick.Second = weapon;
		else if (pick.Third == null)
			pick.Third = weapon;
		else if (pick.Fourth == null)
			pick.Fourth = weapon;
		else if (pick.Fifth == null)
			pick.Fifth = weapon;
		else if (pick.Sixth == null)
			pick.Sixth = weapon;
		else if (pick.Seventh == null)
			pick.Seventh = weapon;
		else if (pick.Eighth == null)
			pick.Eighth = weapon;
		pH.ResetWeapons ();
		pH.Swipe ();
	}
}
