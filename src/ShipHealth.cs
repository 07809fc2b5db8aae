using UnityEngine;

/// <summary>
/// The ship's health on "ShipParent". Bazooka and machine-gun hits take Boss's amounts with its
/// 1 s window; below 5 health the ship dies once: "AlianRoundDead", the boss reward, an explosion
/// and the SpaceshipBack portal at ExitDoorSpawn, as Boss.DIE and Boss.Explode do.
/// </summary>
public class ShipHealth : MonoBehaviour
{
    // Create the components
    private GameObject explosion;
    private GameObject levelbackport;
    private Transform exitDoor;
    private float lastHitTime;

    // Ship health and damages (Boss's numbers). ShipFireA stops firing once health is below 10.
    public float health = 1000f;
    private float bazookaDamageAmount = 100f;
    private float machinegunDamageAmount = 25f;
    private float repeatDamagePeriod = 1f;

    // Tell the death to run once
    [HideInInspector]
    public bool deadmessage = true;

    void Start ()
    {
        explosion = Resources.Load("BossSoldier/BossSoldierExplosion") as GameObject;
        // "Ship/SpaceshipBack" follows "BossSoldier/PunkBack": the portal sits beside the ship's teleport.
        levelbackport = Resources.Load("Ship/SpaceshipBack") as GameObject;
        exitDoor = GameObject.Find("ExitDoorSpawn").transform;
    }

    void Update ()
    {
        // Health is forced to 0 as Boss does, so ShipFireA's health checks shut both turrets off.
        if (health < 5f && deadmessage)
        {
            health = 0f;
            DIE();
        }
    }

    // Take bazooka damage; all hits share lastHitTime, and none land once below 5
    public void TakeBazookaDamage(Transform bazooka)
    {
        if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f)
        {
            lastHitTime = Time.time;
            health -= bazookaDamageAmount;
        }
    }

    // Take machine-gun damage
    public void TakeMachinegunDamage(Transform machinegun)
    {
        if (Time.time > lastHitTime + repeatDamagePeriod && health >= 5f)
        {
            lastHitTime = Time.time;
            health -= machinegunDamageAmount;
        }
    }

    // Record the round, pay the kill, then explode and leave the way back
    void DIE()
    {
        deadmessage = false;
        PlayerPrefs.SetInt("AlianRoundDead", 1);
        GameObject.Find("SpawnManager").SendMessage("bosskill");
        GameObject.Find("GameManager").SendMessage("enemyslain");
        GameObject boom = Instantiate(explosion);
        boom.transform.position = transform.position;
        Instantiate(levelbackport, exitDoor.position, exitDoor.rotation);
        // The turrets are children of ShipParent, so they go with it.
        Destroy(gameObject);
    }
}
