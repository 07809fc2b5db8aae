using UnityEngine;

/// <summary>
/// Health of the gunner miniboss (tag "GunnerMiniBoss"), on SmudgieGoonMinibossHealth's rules: a
/// rocket lands once per 0.5 s hit window, machine-gun bullets land every time, and health
/// under 5 kills once.
/// </summary>
public class GunnerMinibossHealth : MonoBehaviour
{
    [HideInInspector]
    public float health = 150f;
    private float rocketDamage = 100f;
    private float machinegunDamageAmount = 25f;
    private bool hit;
    private float hitTimer;
    private bool IsDead;
    private GameObject healthPack;
    private GameObject ammo;
    private GameObject poof;

    // Use this for initialization
    void Start ()
    {
        healthPack = Resources.Load("Loot Stuff/HealthPack") as GameObject;
        ammo = Resources.Load("Loot Stuff/AmmoPack") as GameObject;
        poof = Resources.Load("Poof") as GameObject;
    }

    // Update is called once per frame
    void Update ()
    {
        //If dead
        if (health < 5 && !IsDead)
        {
            health = 0;
            Die();
        }
        //Hit
        if (hitTimer > 0)
        {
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
    }
    public void TakeRocketDamage (Transform missile)
    {
        if (!hit)
        {
            hit = true;
            hitTimer = 0.5f;
            health -= rocketDamage;
        }
    }
    /// <summary>
    /// This ignores the hit window and resets hitTimer to 0.3.
    /// </summary>
    public void TakeMachinegunDamage(Transform bullets)
    {
        hit = true;
        hitTimer = 0.3f;
        health -= machinegunDamageAmount;
    }
    public void Die()
    {
        // As SmudgieGoonMinibossHealth: 50 to 99 a poof, 21 to 49 ammo, 0 to 20 a health pack.
        int roll = Random.Range(0, 100);
        GameObject drop = Instantiate(roll >= 50 ? poof : roll > 20 ? ammo : healthPack);
        drop.transform.position = new Vector3(transform.position.x, transform.position.y);
        IsDead = true;
        GameObject.Find("SpawnManager").SendMessage("DeadEnemy");
        GameObject.Find("SpawnManager").SendMessage("MinibossKill");
        GameObject.Find("GameManager").SendMessage("enemyslain");
        Destroy(gameObject);
    }
}
