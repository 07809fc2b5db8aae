/*
 * Keeps the miniboss's health, applies fixed damage per weapon, and runs its death sequence.
 * Weapon code calls the Take...Damage methods, which subtract a set amount and usually open a
 * short hit window. Update counts down the hit, ranged and death timers, switches the object's
 * layer while hit is set, and calls Die once health drops below 5. Die rolls a drop, starts the
 * death animation, turns the colliders into triggers and notifies the managers. While dead, Update
 * ignores collisions with objects tagged "Remove", spawns any multiplier prefab flagged on the
 * ScoreManager, and destroys the object when the death timer runs out.
 */
using UnityEngine;

public class SmudgieGoonMinibossHealth : MonoBehaviour
{
    [HideInInspector]
    public float health = 150f;
    private float swordDamageAmount = 25f;
    private float swordBoomDamageAmount = 50f;
    private float shotgunDamageAmount = 50f;
    private float rocketDamage = 100f;
    private float staffDamageAmount = 50f;
    private float staffBoomDamageAmount = 70f;
    private float boomerangDamageAmount = 10f;
    private float granadeDamageAmount = 125f;
    private float watergunDamageAmount = 20f;
    private float machinegunDamageAmount = 25f;
    /// <summary>
    /// These bounds feed Random.Range in Die to give the random torque for the death spin.
    /// </summary>
    private float deathSpinMin = -100f;
    private float deathSpinMax = 100f;
    private AudioClip[] ouchClips = null;
    private Component spawnedEnemy;
    /// <summary>
    /// Most damage methods return early while hit is true, so hit and hitTimer together form the
    /// invulnerability window after a hit.
    /// </summary>
    public bool hit;
    /// <summary>
    /// Only boomerang damage sets this, for 3 seconds. Update clears it, and nothing in this class
    /// reads it.
    /// </summary>
    public bool ranged;
    public float rangedTimer;
    public float hitTimer;
    private GameObject[] particles = null;
    private bool IsDead;
    private GameObject healthPack;
    private GameObject ammo;
    private GameObject poof;
    private GameObject x2;
    private GameObject x3;
    private GameObject x4;
    private GameObject x5;
    private GameObject x6;
    private GameObject x7;
    private GameObject x8;
    private GameObject x9;
    private GameObject x10;
    private GameObject sMGO;
    private ScoreManager sM;
    //Time before death to allow for animations
    private float dieTimer;
    private Animator anim;
    private Collider2D[] cols;
    private Collider2D[] colls;

    /// <summary>
    /// Reused as scratch storage for the "Remove"-tagged objects found during each dead frame.
    /// </summary>
    public GameObject[] b;
    // Use this for initialization
    void Start ()
    {
        // Every asset the damage and death code needs is loaded here, so Start must run before any
        // Take...Damage method is called.
        anim = GetComponent<Animator>();
        healthPack = Resources.Load("Loot Stuff/HealthPack") as GameObject;
        x2 = Resources.Load("Multipliers/X 2") as GameObject;
        x3 = Resources.Load("Multipliers/X 3") as GameObject;
        x4 = Resources.Load("Multipliers/X 4") as GameObject;
        x5 = Resources.Load("Multipliers/X 5") as GameObject;
        x6 = Resources.Load("Multipliers/X 6") as GameObject;
        x7 = Resources.Load("Multipliers/X 7") as GameObject;
        x8 = Resources.Load("Multipliers/X 8") as GameObject;
        x9 = Resources.Load("Multipliers/X 9") as GameObject;
        x10 = Resources.Load("Multipliers/X 10") as GameObject;
        // Start needs an object named SpawnManager with a ScoreManager component, because Update
        // reads sM on every frame.
        sMGO = GameObject.Find("SpawnManager");
        sM = sMGO.GetComponent<ScoreManager>();
        ammo = Resources.Load("Loot Stuff/AmmoPack") as GameObject;
        poof = Resources.Load("Poof") as GameObject;
        // GetComponentsInChildren also returns this object's own colliders, so cols covers the
        // whole hierarchy, and colls holds only the colliders on this object.
        cols = GetComponentsInChildren<Collider2D>();
        colls = GetComponents<Collider2D>();
        // Each damage method picks one of these three clips at random through Random.Range(0,
        // Length), which gives index 0 to 2.
        ouchClips = new AudioClip[]
        {
            Resources.Load("Goon/Sounds/GoonHurt1") as AudioClip,
            Resources.Load("Goon/Sounds/GoonHurt2") as AudioClip,
            Resources.Load("Goon/Sounds/GoonHurt3") as AudioClip,
        };
        // Index 0 is spawned by melee damage, index 1 by rocket, staff and grenade damage, and
        // index 2 by boomerang damage.
        particles = new GameObject[]
        {
            Resources.Load("HurtAnim/Flash") as GameObject,
            Resources.Load("HurtAnim/FireBurn") as GameObject,
            Resources.Load("HurtAnim/Stunned") as GameObject,
        };
    }

    // Update is called once per frame
    void Update ()
    {
        //If dead
        if (health < 5 && !IsDead)
        {
            // Moves every child sprite to the "Foreground" sorting layer once, at the moment of
            // death.
            SpriteRenderer[] sprites = GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer rends in sprites)
            {
                rends.sortingLayerName = "Foreground";
            }
            // Sets health to exactly 0 even after overkill, and the IsDead flag stops this branch
            // from running again.
            health = 0;
            Die();
        }
        if (IsDead)
        {
            // On every dead frame, each collider re-runs the tag search and ignores collisions
            // with the first ten "Remove" objects found. Objects from index 10 on are not covered.
            foreach (Collider2D col in cols)
            {
                b = GameObject.FindGameObjectsWithTag("Remove");
                if (b.Length != 0)
                {
                    if (b[0] != null)
                    {
                        Collider2D otherCollider = b[0].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 1 && b[1] != null)
                    {
                        Collider2D otherCollider = b[1].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 2 && b[2] != null)
                    {
                        Collider2D otherCollider = b[2].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 3 && b[3] != null)
                    {
                        Collider2D otherCollider = b[3].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 4 && b[4] != null)
                    {
                        Collider2D otherCollider = b[4].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 5 && b[5] != null)
                    {
                        Collider2D otherCollider = b[5].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 6 && b[6] != null)
                    {
                        Collider2D otherCollider = b[6].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 7 && b[7] != null)
                    {
                        Collider2D otherCollider = b[7].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 8 && b[8] != null)
                    {
                        Collider2D otherCollider = b[8].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 9 && b[9] != null)
                    {
                        Collider2D otherCollider = b[9].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                }
            }
            // Repeats the same ignoring for the colliders on this object itself.
            foreach (Collider2D col in colls)
            {
                b = GameObject.FindGameObjectsWithTag("Remove");
                if (b.Length != 0)
                {
                    if (b[0] != null)
                    {
                        Collider2D otherCollider = b[0].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 1 && b[1] != null)
                    {
                        Collider2D otherCollider = b[1].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 2 && b[2] != null)
                    {
                        Collider2D otherCollider = b[2].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 3 && b[3] != null)
                    {
                        Collider2D otherCollider = b[3].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 4 && b[4] != null)
                    {
                        Collider2D otherCollider = b[4].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 5 && b[5] != null)
                    {
                        Collider2D otherCollider = b[5].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 6 && b[6] != null)
                    {
                        Collider2D otherCollider = b[6].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 7 && b[7] != null)
                    {
                        Collider2D otherCollider = b[7].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 8 && b[8] != null)
                    {
                        Collider2D otherCollider = b[8].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                    if (b.Length > 9 && b[9] != null)
                    {
                        Collider2D otherCollider = b[9].GetComponent<Collider2D>();
                        Physics2D.IgnoreCollision(col, otherCollider);
                    }
                }
            }
        }
        //Taking Damage
        if (hit)
        {
            // The layer is written on every frame: 31 while hit is true, 24 otherwise.
            gameObject.layer = 31;
        }
        else if (!hit)
        {
            gameObject.layer = 24;
        }
        //Ranged
        if (rangedTimer > 0)
        {
            // The timer can step below zero here. The clamp below sets it back to exactly 0, and
            // only then does the equality check clear ranged, one frame later.
            rangedTimer -= Time.deltaTime;
        }
        if (rangedTimer == 0)
        {
            ranged = false;
        }
        if (rangedTimer < 0)
        {
            rangedTimer = 0;
        }
        //Hit
        if (hitTimer > 0)
        {
            // Follows the same countdown pattern as rangedTimer, so hit clears on the frame after
            // the clamp, not on the frame the timer runs out.
            hitTimer -= Time.deltaTime;
        }
        if (hitTimer == 0)
        {
            hit = false;
        }
        if (hitTimer < 0)
        {
            hitTimer = 0;
        }
        // dieTimer is 0 before death, but the IsDead check stops Dead from running early. Die sets
        // it to 2, so the object is destroyed one frame after two seconds have passed.
        if (dieTimer > 0)
        {
            dieTimer -= Time.deltaTime;
        }
        if (dieTimer == 0 && IsDead)
        {
            Dead();
        }
        if (dieTimer < 0)
        {
            dieTimer = 0;
        }
        //Xs
        if (sM.x2 && IsDead)
        {
            X2();
        }
        else if (sM.x3 && IsDead)
        {
            X3();
        }
        else if (sM.x4 && IsDead)
        {
            X4();
        }
        else if (sM.x5 && IsDead)
        {
            X5();
        }
        else if (sM.x6 && IsDead)
        {
            X6();
        }
        else if (sM.x7 && IsDead)
        {
            X7();
        }
        else if (sM.x8 && IsDead)
        {
            X8();
        }
        else if (sM.x9 && IsDead)
        {
            X9();
        }
        else if (sM.x10 && IsDead)
        {
            X10();
        }
    }
    /// <summary>
    /// Ignored while hit is true. Otherwise it deals 100 damage, opens a 0.5 second hit window and
    /// attaches the burn effect. The missile argument is unused.
    /// </summary>
    public void TakeRocketDamage (Transform missile)
    {
        if (!hit)
        {
            hit = true;
            hitTimer = 0.5f;
            health -= rocketDamage;
            GameObject spawnedParticle = GameObject.Instantiate(particles[1], transform.position, Quaternion.identity);
            // Parenting makes the effect follow the miniboss as it moves.
            spawnedParticle.transform.parent = transform;
            int n = Random.Range(0, ouchClips.Length);
            // Needs an AudioSource on this object, as every damage method does.
            GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
        }
    }
    /// <summary>
    /// Deals 50 damage with a 0.5 second hit window and no particle effect.
    /// </summary>
    public void TakeShotgunDamage(Transform spray)
    {
        if (!hit)
        {
            hit = true;
            hitTimer = 0.5f;
            health -= shotgunDamageAmount;
            int n = Random.Range(0, ouchClips.Length);
            GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
        }
    }
    /// <summary>
    /// Deals 25 damage and spawns the flash effect, index 0.
    /// </summary>
    public void TakeMeleeDamage(Transform sword)
    {
        if (!hit)
        {
            hit = true;
            hitTimer = 0.5f;
            GameObject spawnedParticle = GameObject.Instantiate(particles[0], transform.position, Quaternion.identity);
            spawnedParticle.transform.parent = transform;
            health -= swordDamageAmount;
            int n = Random.Range(0, ouchClips.Length);
            GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
        }
    }
    /// <summary>
    /// Deals 50 damage with no particle effect.
    /// </summary>
    public void TakeSwordBoomDamage(Transform swordSlam)
    {
        if (!hit)
        {
            hit = true;
            hitTimer = 0.5f;
            health -= swordBoomDamageAmount;
            int n = Random.Range(0, ouchClips.Length);
            GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
        }
    }
    /// <summary>
    /// Not gated by hit and does not set it, so it lands even during another weapon's hit window.
    /// Each call deals 10 damage, attaches the stun effect and restarts the 3 second ranged timer.
    /// </summary>
    public void TakeBoomerangDamage(Transform boomerang)
    {
        GameObject spawnedParticle = GameObject.Instantiate(particles[2], transform.position, Quaternion.identity);
        spawnedParticle.transform.parent = transform;
        ranged = true;
        rangedTimer = 3f;
        health -= boomerangDamageAmount;
        int n = Random.Range(0, ouchClips.Length);
        GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
    }
    /// <summary>
    /// Deals 20 damage under the usual 0.5 second hit gate.
    /// </summary>
    public void TakeWatergunDamage(Transform water)
    {
        if (!hit)
        {
            hit = true;
            hitTimer = 0.5f;
            health -= watergunDamageAmount;
            int n = Random.Range(0, ouchClips.Length);
            GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
        }
    }
    /// <summary>
    /// Deals 50 damage and attaches the burn effect, index 1.
    /// </summary>
    public void TakeStaffDamage(Transform fireball)
    {
        if (!hit)
        {
            hit = true;
            hitTimer = 0.5f;
            health -= staffDamageAmount;
            GameObject spawnedParticle = GameObject.Instantiate(particles[1], transform.position, Quaternion.identity);
            spawnedParticle.transform.parent = transform;
            int n = Random.Range(0, ouchClips.Length);
            GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
        }
    }
    /// <summary>
    /// Deals 70 damage with no particle effect.
    /// </summary>
    public void TakeStaffBoomDamage(Transform staffSlam)
    {
        if (!hit)
        {
            hit = true;
            hitTimer = 0.5f;
            health -= staffBoomDamageAmount;
            int n = Random.Range(0, ouchClips.Length);
            GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
        }
    }
    /// <summary>
    /// Deals 125 damage, so from full health one grenade leaves 25, and any further hit except the
    /// boomerang takes health below the death threshold.
    /// </summary>
    public void TakeGranadeDamage(Transform granade)
    {
        if (!hit)
        {
            hit = true;
            hitTimer = 0.5f;
            GameObject spawnedParticle = GameObject.Instantiate(particles[1], transform.position, Quaternion.identity);
            spawnedParticle.transform.parent = transform;
            health -= granadeDamageAmount;
            int n = Random.Range(0, ouchClips.Length);
            GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
        }
    }
    /// <summary>
    /// Not gated by hit. Every call deals 25 damage and resets hitTimer to 0.3 seconds, so steady
    /// fire keeps hit true and also blocks the gated weapons.
    /// </summary>
    public void TakeMachinegunDamage(Transform bullets)
    {
        hit = true;
        hitTimer = 0.3f;
        health -= machinegunDamageAmount;
        int n = Random.Range(0, ouchClips.Length);
        GetComponent<AudioSource>().PlayOneShot(ouchClips[n]);
    }
    /// <summary>
    /// Spawns the X 2 prefab at this position and rotation, then clears the shared ScoreManager
    /// flag so only one copy spawns. X3 to X10 follow the same pattern with their own prefab and
    /// flag.
    /// </summary>
    public void X2()
    {
        Instantiate(x2, transform.position, transform.rotation);
        sM.x2 = false;
    }
    public void X3()
    {
        Instantiate(x3, transform.position, transform.rotation);
        sM.x3 = false;
    }
    public void X4()
    {
        Instantiate(x4, transform.position, transform.rotation);
        sM.x4 = false;
    }
    public void X5()
    {
        Instantiate(x5, transform.position, transform.rotation);
        sM.x5 = false;
    }
    public void X6()
    {
        Instantiate(x6, transform.position, transform.rotation);
        sM.x6 = false;
    }
    public void X7()
    {
        Instantiate(x7, transform.position, transform.rotation);
        sM.x7 = false;
    }
    public void X8()
    {
        Instantiate(x8, transform.position, transform.rotation);
        sM.x8 = false;
    }
    public void X9()
    {
        Instantiate(x9, transform.position, transform.rotation);
        sM.x9 = false;
    }
    public void X10()
    {
        Instantiate(x10, transform.position, transform.rotation);
        sM.x10 = false;
    }
    /// <summary>
    /// Called from Update once the death timer has elapsed, and it removes the whole object.
    /// </summary>
    public void Dead()
    {
        Destroy(gameObject);
    }
    public void Die()
    {
        // The roll is an integer from 0 to 99. Rolls of 50 to 99 (50 values) spawn the poof, 21 to
        // 49 (29 values) an ammo pack, and 0 to 20 (21 values) a health pack. For example, a roll
        // of 35 drops ammo.
        int randomPickup = Random.Range(0, 100);
        if (randomPickup >= 50)
        {
            GameObject poofAnim = Instantiate(poof);
            // Building the Vector3 from x and y only places the spawned object at z 0.
            poofAnim.transform.position = new Vector3(transform.position.x, transform.position.y);
        }
        //Random Spawned Items
        if (randomPickup < 50 && randomPickup > 20)
        {
            GameObject ammoBox = Instantiate(ammo);
            ammoBox.transform.position = new Vector3(transform.position.x, transform.position.y);
        }
        if (randomPickup <= 20)
        {
            GameObject healthPak = Instantiate(healthPack);
            healthPak.transform.position = new Vector3(transform.position.x, transform.position.y);
        }
        // Starts the two second wait that Update counts down before Dead destroys the object.
        dieTimer = 2f;
        // Turns on only the death animation bool and switches every movement and hit bool off.
        anim.SetBool("DieB", true);
        anim.SetBool("HitBool", false);
        anim.SetBool("Crawling", false);
        anim.SetBool("walking", false);
        anim.SetBool("Running", false);
        anim.SetBool("GoRight", false);
        anim.SetBool("GoLeft", false);
        IsDead = true;
        // The body is made non-kinematic first, because torque has no effect on a kinematic
        // Rigidbody2D.
        GetComponent<Rigidbody2D>().isKinematic = false;
        GetComponent<Rigidbody2D>().AddTorque(Random.Range(deathSpinMin, deathSpinMax));
        foreach (Collider2D col in cols)
        {
            // As triggers, the colliders stop blocking physically. Clearing the tag takes them out
            // of any tag-based lookups.
            col.isTrigger = true;
            col.tag = "Untagged";
        }
        foreach (Collider2D col in colls)
        {
            col.isTrigger = true;
            col.tag = "Untagged";
        }
        // SendMessage calls these three method names on the managers. Both managers must exist by
        // name, or Find returns null and the call throws.
        GameObject.Find("SpawnManager").SendMessage("DeadEnemy");
        GameObject.Find("SpawnManager").SendMessage("MinibossKill");
        GameObject.Find("GameManager").SendMessage("enemyslain");
    }
}
