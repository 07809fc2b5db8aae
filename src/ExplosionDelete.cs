using UnityEngine;

public class ExplosionDelete : MonoBehaviour {
    float selfDestructTimer;
    // Use this for initialization
    void Start () {
        selfDestructTimer = 0.62f;
    }

    // Update is called once per frame
    void Update () {
        if (selfDestructTimer > 0)
        {
            selfDestructTimer -= Time.deltaTime;
        }
        // Clamping to zero lets the exact equality test below trigger.
        if (selfDestructTimer < 0)
        {
            selfDestructTimer = 0;
        }

        if (selfDestructTimer == 0)
        {
            // Removes the object one second after this call.
            Destroy(gameObject, 1);
        }
	}
}
