/*
 * Moves one machine-gun bullet and applies its damage. Start finds the player object.
 * MachineGunShoot sets a horizontal velocity that matches the player's facing and gives the bullet
 * a one-second lifetime. Update destroys the bullet once that time has passed. OnTriggerEnter2D
 * reads the collider's tag and calls the matching TakeMachinegunDamage method. MachineGunShoot
 * reads playerObject, so it must run after Start. For several boss tags, damage goes to a health
 * script found by a fixed scene name, not on the collider itself.
 */
using UnityEngine;

public class MachineGunController : MonoBehaviour {


    [HideInInspector]
    public GameObject playerObject;

    /// <summary>
    /// Absolute Time.time at which the bullet expires. It stays 0 until MachineGunShoot runs, and
    /// Update treats 0 as not yet armed.
    /// </summary>
    private float selfDestructTimer;
    /// <summary>
    /// Horizontal speed. Its direction comes from the sign of the player's x scale, not from this
    /// value.
    /// </summary>
    public float bulletSpeed = 1;
    bool facingRight = true;

    // Use this for initialization
    void Start () {

        // The player is looked up by name, so an active object named MrDoodle must be in the scene
        // when Start runs. GameObject.Find skips inactive objects.
        playerObject = GameObject.Find("MrDoodle");

    }

    public void MachineGunShoot()
    {
        var playerScale = playerObject.transform.localScale.x;

        // A negative x scale means the player is mirrored. For example, bulletSpeed 1 gives
        // velocity (-1, 0), and Flip mirrors the bullet sprite to match.
        if (playerScale < 0)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-1 * bulletSpeed, 0);
            Flip();
        }
        else
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(bulletSpeed, 0);
        }

        // Sets the one-second lifetime. A bullet shot at Time.time 12.4 is destroyed on the first
        // Update after 13.4.
        selfDestructTimer = Time.time + 1;
    }

    

    // Update is called once per frame
    void Update () {

        // The > 0 test keeps a bullet that was never fired alive. Its timer starts at 0, which
        // would otherwise already count as past.
        if (selfDestructTimer > 0 && selfDestructTimer < Time.time)
        {
            Destroy(gameObject);
        }
		
	}

    /// <summary>
    /// Each tag is tested separately. A hit does not destroy the bullet here, so it keeps flying
    /// and can damage further targets until its timer ends.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.CompareTag("Enemy"))
        {
            col.gameObject.GetComponent<EnemyHealth>().TakeMachinegunDamage(col.transform);
        }

        if (col.gameObject.CompareTag("Gunner"))
        {
            col.gameObject.GetComponent<GunnerHealth>().TakeMachinegunDamage(col.transform);
        }

        if (col.gameObject.CompareTag("Sniper"))
        {
            col.gameObject.GetComponent<SniperHealth>().TakeMachinegunDamage(col.transform);
        }

        if (col.gameObject.CompareTag("Ninja"))
        {
            col.gameObject.GetComponent<NinjaHealth>().TakeMachinegunDamage(col.transform);
        }
        if (col.gameObject.CompareTag("Jetpack"))
        {
            // The jetpack script receives the bullet's own transform, not the hit collider's.
            col.gameObject.GetComponent<JetpackHealth>().TakeMachinegunDamage(transform);
        }

        if (col.gameObject.CompareTag("GoonMiniBoss"))
        {
            col.gameObject.GetComponent<SmudgieGoonMinibossHealth>().TakeMachinegunDamage(col.transform);
        }

        if (col.gameObject.CompareTag("NinjaMiniBoss"))
        {
            col.gameObject.GetComponent<NinjaMinibossHealth>().TakeMachinegunDamage(col.transform);
        }

        if (col.gameObject.CompareTag("JetpackMiniBoss"))
        {
            col.gameObject.GetComponent<JetpackMinibossHealth>().TakeMachinegunDamage(col.transform);
        }

        if (col.gameObject.CompareTag("GunnerMiniBoss"))
        {
            col.gameObject.GetComponent<GunnerMinibossHealth>().TakeMachinegunDamage(col.transform);
        }

        // DinoGround and PunkArm are part colliders. Their damage goes to a body found by name
        // (TrexBody, BossSoldier), and the bullet's transform is passed.
        if (col.gameObject.CompareTag("DinoGround"))
        {
            GameObject.Find("TrexBody").GetComponent<DinoHealthScript>().TakeMachinegunDamage(transform);
        }

        if (col.gameObject.CompareTag("PunkArm"))
        {
            GameObject.Find("BossSoldier").GetComponent<Boss>().TakeMachinegunDamage(transform);
        }

        // PunkArm and Boss1 both reach the same Boss component. They differ only in which
        // transform is passed.
        if (col.gameObject.CompareTag("Boss1"))
        {
            GameObject.Find("BossSoldier").GetComponent<Boss>().TakeMachinegunDamage(col.transform);
        }
        if (col.gameObject.CompareTag("Boss2"))
        {
            GameObject.Find("Boss_Machine").GetComponent<MachineBoss>().TakeMachinegunDamage(col.transform);
        }
        if (col.gameObject.CompareTag("Rex"))
        {
            GameObject.Find("TrexBody").GetComponent<DinoHealthScript>().TakeMachinegunDamage(col.transform);
        }
        if (col.gameObject.CompareTag("Rdr"))
        {
            // FindWithTag returns one object tagged Rdr, which need not be the one hit if several
            // exist.
            GameObject.FindWithTag("Rdr").GetComponent<DinoRiderScript>().TakeMachinegunDamage(col.transform);
        }

        if (col.gameObject.CompareTag("Ship"))
        {
            GameObject.Find("ShipParent").GetComponent<ShipHealth>().TakeMachinegunDamage(col.transform);
        }

        if (col.gameObject.CompareTag("King"))
        {
            GameObject.Find("SmudgieKing").GetComponent<SmudgieKingTeleport>().TakeMachinegunDamage(col.transform);
        }

    }

    /// <summary>
    /// Mirrors the bullet by negating its local x scale. facingRight records the toggled state.
    /// </summary>
    void Flip()
    {
        // Switch the way the bullet is labelled as facing
        facingRight = !facingRight;

        // Multiply the bullet's x local scale by -1
        Vector2 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;

        

    }

}
