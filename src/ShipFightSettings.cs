/*
 * Sets up the ship fight scene. Start finds the ship, camera and player. It calls Stop on the
 * player after clearing its stop flag, turns off the follow camera, turns physics and touch input
 * back on, shows the character's body sprites plus one weapon sprite, and puts the player at a
 * fixed start point. Update waits until the ship's tSpawning flag is false, then calls AfterSpawn.
 * AfterSpawn sets the camera's position and zoom and sets stop, so the camera is set only once.
 */
using UnityEngine;

public class ShipFightSettings : MonoBehaviour
{
    // Create the components
    private GameObject player;
    private GameObject cam;
    private CameraFollowFinal cf;
    private TouchController touchController;
    private SpriteRenderer body;
    private SpriteRenderer arm;
    private SpriteRenderer eye;
    private SpriteRenderer hat;
    private SpriteRenderer lLeg;
    private SpriteRenderer rLeg;
    private GameObject sSG;
    private SpaceShip sS;
    private bool stop;
    private SpriteRenderer[] weapons;
    void Start ()
    {
        sSG = GameObject.Find("Ship");
        sS = sSG.GetComponent<SpaceShip>();
        cam = GameObject.FindGameObjectWithTag("MainCamera");

        player = GameObject.FindGameObjectWithTag("Player");
        // The flag is cleared before Stop is called, so Stop runs with stop false.
        player.GetComponent<Player>().stop = false;
        player.GetComponent<Player>().Stop();

        cf = player.GetComponentInChildren<CameraFollowFinal>();
        // With following turned off, the camera stays where AfterSpawn puts it rather than
        // tracking the player.
        cf.enabled = false;
        touchController = player.GetComponentInChildren<TouchController>();

        // Turning off isKinematic lets the Rigidbody2D respond to forces and gravity again.
        player.GetComponent<Rigidbody2D>().isKinematic = false;
        touchController.enabled = true;

        body = GameObject.Find("M_Body").GetComponent<SpriteRenderer>();
        body.enabled = true;
        arm = GameObject.Find("M_Arm").GetComponent<SpriteRenderer>();
        arm.enabled = true;
        eye = GameObject.Find("eye2").GetComponent<SpriteRenderer>();
        eye.enabled = true;
        hat = GameObject.Find("M_hat").GetComponent<SpriteRenderer>();
        hat.enabled = true;
        lLeg = GameObject.Find("M_Lleg").GetComponent<SpriteRenderer>();
        lLeg.enabled = true;
        rLeg = GameObject.Find("M_Rleg").GetComponent<SpriteRenderer>();
        rLeg.enabled = true;
        // GetComponentsInChildren also returns M_Arm's own renderer. Its name matches none of the
        // weapon names, so the loop leaves it alone.
        weapons = GameObject.Find("M_Arm").GetComponentsInChildren<SpriteRenderer>();

        // Set visibilty on required weapon
        foreach(SpriteRenderer weapon in weapons)
        {
            // The flags are checked in a fixed order, and only the first true one picks the name.
            // If both Watergun and Shotgun are true, only the water gun is shown. Weapons that
            // don't match are left in whatever state they already had.
            if (GameObject.Find("MrDoodle").GetComponent<Player>().Watergun)
            {
                // Instantiated copies get "(Clone)" added to their names, so only spawned weapon
                // objects can match.
                if (weapon.name == "WaterGun(Clone)")
                {
                    weapon.enabled = true;
                }
            }
            else if (GameObject.Find("MrDoodle").GetComponent<Player>().Shotgun)
            {
                if (weapon.name == "Shotgun(Clone)")
                {
                    weapon.enabled = true;
                }
            }
            else if (GameObject.Find("MrDoodle").GetComponent<Player>().Boomerang)
            {
                if (weapon.name == "Boomerang(Clone)")
                {
                    weapon.enabled = true;
                }
            }
            else if (GameObject.Find("MrDoodle").GetComponent<Player>().Machinegun)
            {
                if (weapon.name == "MachineGun(Clone)")
                {
                    weapon.enabled = true;
                }
            }
            else if (GameObject.Find("MrDoodle").GetComponent<Player>().Granade)
            {
                if (weapon.name == "Granade(Clone)")
                {
                    weapon.enabled = true;
                }
            }
            else if (GameObject.Find("MrDoodle").GetComponent<Player>().Bazooka)
            {
                if (weapon.name == "Pencil Launcher(Clone)")
                {
                    weapon.enabled = true;
                }
            }
            else if (GameObject.Find("MrDoodle").GetComponent<Player>().Staff)
            {
                if (weapon.name == "Staff(Clone)")
                {
                    weapon.enabled = true;
                }
            }
        }

        // The z value is left at 0.
        player.transform.position = new Vector3(5f, -2f);
    }

    void Update ()
    {
        // stop makes this a one-time trigger. Without it, the camera would be reset every frame
        // after spawning ends.
        if(!sS.tSpawning && !stop)
        {
            AfterSpawn();
        }
    }

    // Resets the camera once the ship has finished spawning, then stops doing so
    public void AfterSpawn()
    {
        cam.transform.position = new Vector3(0f, 0.18f, -10f);
        cam.GetComponent<Camera>().orthographicSize = 6f;
        stop = true;
    }
}
