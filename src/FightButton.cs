/*
 * Passes a click to FightClicked on MrDoodle's Player component.
 */
using UnityEngine;

public class FightButton : MonoBehaviour {
	
	public void Clicked2()
	{
		GameObject.Find ("MrDoodle").GetComponent<Player> ().FightClicked ();
	}
}
