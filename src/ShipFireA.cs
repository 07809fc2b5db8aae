/*
 * Turret A of the ship. Once the ship is done spawning, it aims its spawn point at the player
 * every frame and counts down a cooldown. When the timer hits zero, attack is still set and health
 * is above 10, it sets the animator's Go bool. Shoot fires a shot, turns its own attack off, and
 * gives the turn to ShipFireB by arming it with a 1 second timer.
 */
using UnityEngine;

public class ShipFireA : MonoBehaviour
{
    // Create the components
    private GameObject bulletSpawn;
    private GameObject shot;
    private int force = 1500;
    private Transform target;
    private GameObject fireBSpawn;
    private Animator anim;
    private ShipFireB fireB;
    private AudioClip chargeUp;
    private AudioClip fire;
    private ShipHealth sH;
    private SpaceShip sS;
    [HideInInspector]
    public float attackTimer = 5f;
    public bool attack = true;
    void Start ()
    {
        sS = gameObject.GetComponentInParent<SpaceShip>();
        bulletSpawn = GameObject.Find("TurretSpawnA");
        shot = Resources.Load("Ship/ShipShot") as GameObject;
        target = GameObject.FindGameObjectWithTag("Player").transform;
        anim = GetComponent<Animator>();
        fireBSpawn = GameObject.Find("TurretSpawnB");
        fireB = fireBSpawn.GetComponent<ShipFireB>();
        chargeUp = Resources.Load("Ship/Sounds/ShipCharge") as AudioClip;
        fire = Resources.Load("Ship/Sounds/ShipFire") as AudioClip;
        sH = gameObject.GetComponentInParent<ShipHealth>();
    }

    void Update ()
    {
        if (!sS.tSpawning)
        {
            // Find the player target, then point the gun at it
            Transform target = GameObject.FindGameObjectWithTag("Player").transform;
            Vector2 direction = target.transform.position - bulletSpawn.transform.position;
            // Example: a direction of (1, 1) gives atan2 = 0.785 rad, which is 45 degrees about z.
            float angle = Mathf.Atan2(direction.y, direction.x);
            bulletSpawn.transform.rotation = Quaternion.Euler(0, 0, angle * Mathf.Rad2Deg);

            if(sH.health < 10f)
            {
                anim.SetBool("Go", false);
                attack = false;
            }

            // Set up attack cool down
            if (attackTimer > 0f)
            {
                attackTimer -= Time.deltaTime;
            }
            // Clamping to exactly 0 is needed for the == 0 test. For example, 0.01 - 0.016 =
            // -0.006, which becomes 0.
            if (attackTimer < 0f)
            {
                attackTimer = 0f;
            }

            // Fire the gun
            if (attackTimer == 0f && attack && sH.health > 10f)
            {
                Thing();
            }
        }
    }

    public void Thing()
    {
        anim.SetBool("Go", true);
    }

    public void Thing2()
    {
        GetComponent<AudioSource>().PlayOneShot(chargeUp);
    }

    public void Shoot()
    {
        // Create a shot bullet and point it at the player
        GameObject shotBullet = Instantiate(shot, bulletSpawn.transform.position, bulletSpawn.transform.rotation);
        // This vector points from the target to the bullet. Multiplying by -force reverses it,
        // giving a 1500-strength push toward the player.
        Vector2 direction = shotBullet.GetComponent<Rigidbody2D>().transform.position - target.transform.position;
        shotBullet.GetComponent<Rigidbody2D>().AddForceAtPosition(direction.normalized * -force, transform.position);
        // This overwrites the spawn rotation with this turret object's own rotation.
        shotBullet.transform.eulerAngles = transform.eulerAngles;
        attack = false;
        anim.SetBool("Go", false);
        fireB.attack = true;
        fireB.attackTimer = 1f;
        GetComponent<AudioSource>().PlayOneShot(fire);
        Destroy(shotBullet, 8f);
    }
}
