using System.Collections;
using UnityEngine;

/// <summary>
/// Blinks this sprite between white and clear while the hero's PlayerHealth reports flashing.
/// </summary>
public class FlashPlayer : MonoBehaviour
{
	Material mat;
	PlayerHealth player;
	GameObject p;
	Color[] colors = new Color[] { Color.white, Color.clear };
	float lengthOfTimeToFlash = 1.0f;			//Length of on and off

	float flashSpeed = 0.05f;					//Flash speed
	
	void Start()
	{
		p = GameObject.Find ("MrDoodle");
		player = p.GetComponent <PlayerHealth> ();
		mat = GetComponent<SpriteRenderer>().material;
	}
	
	/// <summary>
	/// A new Flash coroutine starts on every frame the flag stays true, so several can run and
	/// overlap.
	/// </summary>
	void Update()
	{
		if (player.flashing == true) {
			StartCoroutine(Flash(lengthOfTimeToFlash, flashSpeed));
		}
	}

	IEnumerator Flash(float time, float intervalTime) 
	{
		float elapsedTime = 0.0f;
		int index = 0;
		
		// Elapsed time grows by each wait's own length, so the loop lasts 1 second of game time.
		while(elapsedTime < time) 
		{
			// Even steps show white and odd steps clear; after each wait the colour is put back to
			// white.
			mat.color = colors[index % 2];
			elapsedTime += intervalTime;
			index++;
			yield return new WaitForSeconds(intervalTime);
			mat.color = Color.white;
		}
	}
}
