using UnityEngine;

/// <summary>
/// The gun on "SniperBulletSpawn". It fires a shot at the player every 2 seconds until Stop is
/// called, which GunnerHealth and SniperHealth do when they die.
/// </summary>
public class Shootercopy : MonoBehaviour {

    public GameObject shot;
    int force = 250;
    float shootTimer = 2f;
    bool stopped;

    // Use this for initialization
    void Start()
    {
        shot = Resources.Load("Punk/Shot") as GameObject;
    }

    // Update is called once per frame
    void Update()
    {
        if (stopped)
        {
            return;
        }
        shootTimer -= Time.deltaTime;
        if (shootTimer <= 0)
        {
            shootTimer = 2f;
            Shoot();
        }
    }

    /// <summary>
    /// As MinibossShooter.Shoot: the direction runs from the player to the shot, so the force is
    /// negated to send the shot at the player.
    /// </summary>
    void Shoot()
    {
        Transform target = GameObject.FindGameObjectWithTag("Player").transform;

        var throwProduct = Instantiate(shot, transform.position, transform.rotation);
        Vector2 direction = throwProduct.GetComponent<Rigidbody2D>().transform.position - target.transform.position;
        throwProduct.GetComponent<Rigidbody2D>().AddForceAtPosition(direction.normalized * -force, transform.position);
        throwProduct.transform.eulerAngles = transform.eulerAngles;
        Destroy(throwProduct, 8f);
    }

    public void Stop()
    {
        stopped = true;
    }
}
