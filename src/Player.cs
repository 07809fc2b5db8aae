using UnityEngine;

/// <summary>
/// The hero's controller state on MrDoodle: which weapon is in hand, which way it faces, whether
/// it stands on the ground, and the touch and device calls the other scripts make through it.
/// </summary>
public class Player : MonoBehaviour {

	//---------------------------------------WEAPON IN HAND---------------//
	//--------------------------------------------------------------------//
	// One-hot: Swipe and Continue clear them all and then set the one equipped. The sword's flag
	// is Pickup.Sword, not one of these.
	public bool Bazooka;
	public bool Shotgun;
	public bool Staff;
	public bool Watergun;
	public bool Granade;
	public bool Boomerang;
	public bool Machinegun;

	//---------------------------------------MOVEMENT STATE---------------//
	//--------------------------------------------------------------------//
	// Set by the sword combo and the boss fights; read by Stop.
	public bool stop;
	public bool grounded;
	public bool facingRight = true;
	public bool onLadder;
	public bool stuckToWall;

	/// <summary>
	/// With stop true the body's horizontal motion is halted, so the lunge that follows starts from
	/// rest. With stop false nothing changes: the callers use that to release the player.
	/// </summary>
	public void Stop () {
		if (stop == true) {
			Rigidbody2D body = GetComponent<Rigidbody2D>();
			// Only x is cleared; a fall or a jump keeps its vertical speed.
			body.velocity = new Vector2(0, body.velocity.y);
		}
	}

	/// <summary>
	/// A 500 ms vibration of the device. The callers check the "Vibrate" setting first.
	/// </summary>
	public void Vib500 () {
		Handheld.Vibrate();
	}

	/// <summary>
	/// The on-screen fight button (FightButton.Clicked2). The press goes to the touch input as
	/// "Fire1", so Fight reads it with CFInput.GetButtonDown in the next frame.
	/// </summary>
	public void FightClicked () {
		CFInput.Press("Fire1");
	}
}
