using UnityEngine;

/// <summary>
/// Turret B on "TurretSpawnB". ShipFireA.Shoot hands it the turn (attack, attackTimer = 1 s); it
/// counts the timer down, fires one shot at the player as turret A does, and hands the turn back.
/// </summary>
public class ShipFireB : MonoBehaviour
{
    // Create the components
    private GameObject shot;
    private int force = 1500;
    private Transform target;
    private ShipFireA fireA;
    private AudioClip fire;
    private ShipHealth sH;
    [HideInInspector]
    public float attackTimer;
    [HideInInspector]
    public bool attack;
    void Start ()
    {
        shot = Resources.Load("Ship/ShipShot") as GameObject;
        target = GameObject.FindGameObjectWithTag("Player").transform;
        fire = Resources.Load("Ship/Sounds/ShipFire") as AudioClip;
        sH = gameObject.GetComponentInParent<ShipHealth>();
        // Turret A is the other turret under ShipParent.
        fireA = sH.gameObject.GetComponentInChildren<ShipFireA>();
    }

    void Update ()
    {
        // Nothing happens until turret A hands over the turn
        if (attack)
        {
            if (attackTimer > 0f)
            {
                attackTimer -= Time.deltaTime;
            }
            // Clamped to exactly 0 so the == 0 test can match, as in ShipFireA.
            if (attackTimer < 0f)
            {
                attackTimer = 0f;
            }

            // A dying ship (below 10, as turret A checks) keeps its shot.
            if (attackTimer == 0f && sH.health > 10f)
            {
                Shoot();
            }
        }
    }

    public void Shoot()
    {
        // Point the spawn at the player, then create the shot and push it toward the player
        Vector2 aim = target.transform.position - transform.position;
        float angle = Mathf.Atan2(aim.y, aim.x);
        transform.rotation = Quaternion.Euler(0, 0, angle * Mathf.Rad2Deg);
        GameObject shotBullet = Instantiate(shot, transform.position, transform.rotation);
        // The vector runs from the target to the bullet, so the negated force pushes toward the
        // player.
        Vector2 direction = shotBullet.GetComponent<Rigidbody2D>().transform.position - target.transform.position;
        shotBullet.GetComponent<Rigidbody2D>().AddForceAtPosition(direction.normalized * -force, transform.position);
        attack = false;
        // ShipFireA never re-arms itself; turret B gives it the turn back with its starting 5 s.
        fireA.attack = true;
        fireA.attackTimer = 5f;
        GetComponent<AudioSource>().PlayOneShot(fire);
        Destroy(shotBullet, 8f);
    }
}
