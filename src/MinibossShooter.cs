/*
 * Turns the miniboss gun toward the player and fires shots on request. Update looks up the
 * Player-tagged object every frame and rotates to face it. Shoot spawns the BigShot prefab at the
 * gun's pose and pushes it toward the player, and the shot is destroyed after 8 seconds.
 */
using UnityEngine;

public class MinibossShooter : MonoBehaviour {

    public GameObject shot;
    public Transform target;
    int force = 250;
    // Use this for initialization
    void Start()
    {
        shot = Resources.Load("Punk/BigShot") as GameObject;
    }

    // Update is called once per frame
    void Update()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;

        Vector2 toPlayer = target.transform.position - transform.position;
        float angle = Mathf.Atan2(toPlayer.y, toPlayer.x);
        transform.rotation = Quaternion.Euler(0, 0, angle * Mathf.Rad2Deg);
    }

    public void Shoot()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;

        var throwProduct = Instantiate(shot, transform.position, transform.rotation);
        // This vector points from the target to the shot. Multiplying by -force reverses it, so
        // the 250 push is aimed at the player.
        Vector2 direction = throwProduct.GetComponent<Rigidbody2D>().transform.position - target.transform.position;
        throwProduct.GetComponent<Rigidbody2D>().AddForceAtPosition(direction.normalized * -force, transform.position);
        throwProduct.transform.eulerAngles = transform.eulerAngles;
        Destroy(throwProduct, 8f);
    }
}
