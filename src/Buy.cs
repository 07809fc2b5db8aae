using UnityEngine;

/// <summary>
/// The weapon shop on "PlayGui". Each flag marks a weapon as already bought; Continue sets it for
/// every weapon it restores, so a continued run cannot buy a weapon it already carries.
/// </summary>
public class Buy : MonoBehaviour {

	public bool bazookaBought;
	public bool shotgunBought;
	public bool staffBought;
	public bool boomerangBought;
	public bool granadeBought;
	public bool machinegunBought;
}
