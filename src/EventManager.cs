using UnityEngine;

public class EventManager : MonoBehaviour {
	AudioClip pickup;
    float xPosition;
    float yPosition;
    float zPosition;



    // Use this for initialization
    void Start () {
        pickup = Resources.Load("Loot Stuff/LevelUpPlaceholder") as AudioClip;
        // The start position is cached once so each frame's bob is measured from a fixed base.
        xPosition = transform.position.x;
        yPosition = transform.position.y;
        zPosition = transform.position.z;
    }
	
	// Update is called once per frame
	void Update () {
        // Bobs ±0.1 units around the start height, since Sin ranges -1 to 1. Sin(t*6) repeats
        // about every 1.05 seconds.
        transform.position = new Vector3(xPosition, yPosition + Mathf.Sin(Time.time * 6) / 10, zPosition);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player")) //if Player hits the little pickup
        {
            AudioSource.PlayClipAtPoint(pickup, transform.position); // outlives this object's own source
            GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().levelup();
			Destroy (gameObject);
        }

    }
}
